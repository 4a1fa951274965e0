/*
 * One timed subtitle: start and end times in milliseconds, and text whose line breaks are stored
 * as \n.
 */
namespace PelroTra.objects.subtitles
{
    public class Subtitle
    {
        public Subtitle(long start, long end)
        {
            Start = start;
            End = end;
        }

        // Times in milliseconds.
        public long Start { get; set; }
        public long End { get; set; }
        public string Text { get; set; } = "";
    }
}
