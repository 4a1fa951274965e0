/*
 * Reads and writes subtitle files in four text formats, chosen by the file's extension. format
 * gives both methods a regex, a clock format, a fraction unit in milliseconds, a subtitle layout
 * and a line-break token. ReadSubtitles turns each regex match into a Subtitle and adds it.
 * WriteSubtitles numbers the subtitles and formats them back.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

using PelroTra.models.subtitles;
using PelroTra.objects.subtitles;

namespace PelroTra.utilities.subtitles
{
    public static class SubtitleUtils
    {
        // h:mm:ss, then hundredths (.tts), milliseconds (.srt) or frames at 25 a second (.fab, .enc).
        private const string time = @"(\d+):(\d\d):(\d\d)[.,:](\d+)";
        // The rest of the line, then the text's lines up to a blank line.
        private const string lines = @".*\n?((?:.+\n?)*)";
        /// <summary>
        /// Clock format for the frame-based formats: four two-digit fields, the last one frames.
        /// </summary>
        private const string frames = "{0:00}:{1:00}:{2:00}:{3:00}";

        public static void ReadSubtitles(ISubtitles subtitles, string path, System.Text.Encoding encoding)
        {
            var f = format(path);
            // Group g holds the hours and g+1 to g+3 the minutes, seconds and fraction; e.g. .srt
            // 01:02:03,450 gives ((1*60+2)*60+3)*1000+450*1 = 3723450 ms.
            long milliseconds(Match m, int g) => ((long.Parse(m.Groups[g].Value) * 60 + int.Parse(m.Groups[g + 1].Value)) * 60
                + int.Parse(m.Groups[g + 2].Value)) * 1000 + int.Parse(m.Groups[g + 3].Value) * f.unit;
            // CRLF becomes \n so the patterns, which only ever name \n, also match files with
            // Windows line ends.
            foreach (Match m in Regex.Matches(File.ReadAllText(path, encoding).Replace("\r\n", "\n"), f.pattern, RegexOptions.Multiline))
            {
                // Each time takes four groups, so the end time starts at group 5 and the text is
                // group 9; trailing newlines are trimmed and the format's break token becomes \n.
                subtitles.Add(new Subtitle(milliseconds(m, 1), milliseconds(m, 5)) { Text = m.Groups[9].Value.TrimEnd('\n').Replace(f.lineBreak, "\n") });
            }
        }

        public static void WriteSubtitles(ISubtitles subtitles, string path, System.Text.Encoding encoding)
        {
            var f = format(path);
            // ms % 1000 / unit turns milliseconds back into the format's fraction, truncating;
            // e.g. 1450 ms in .fab gives frame 450/40 = 11.
            string clock(long ms) => string.Format(f.clock, ms / 3600000, ms / 60000 % 60, ms / 1000 % 60, ms % 1000 / f.unit);
            // Subtitles are numbered from 1 in collection order, but only the .srt and .enc
            // layouts print that number.
            File.WriteAllText(path, string.Concat(subtitles.Select((s, i) =>
                string.Format(f.line, i + 1, clock(s.Start), clock(s.End), s.Text.Replace("\n", f.lineBreak)))), encoding);
        }

        // The pattern of a subtitle, the format of a time and its unit in milliseconds, the format of a subtitle,
        // and what stands for a line break in its text.
        private static (string pattern, string clock, int unit, string line, string lineBreak) format(string path) =>
            Path.GetExtension(path).ToLowerInvariant() switch
            {
                ".tts" => ($@"^{time},{time},\S* ?(.*)", "{0}:{1:00}:{2:00}.{3:00}", 10, "{1},{2},NTP {3}\n", "|"),
                ".srt" => ($"^{time} --> {time}{lines}", "{0:00}:{1:00}:{2:00},{3:000}", 1, "{0}\n{1} --> {2}\n{3}\n\n", "\n"),
                ".fab" => ($"^{time}  {time}{lines}", frames, 40, "{1}  {2}\n{3}\n\n", "\n"),
                ".enc" => ($@"^\d+ {time} {time} ?(.*(?:\n(?!\d+ \d).+)*)", frames, 40, "{0} {1} {2} {3}\n", "\n"),
                _ => throw new NotSupportedException(path)
            };
    }
}
