/*
 * A collection of Subtitle items that SubtitleUtils fills when reading and enumerates when
 * writing.
 */
using System.Collections.Generic;

using PelroTra.objects.subtitles;

namespace PelroTra.models.subtitles
{
    public interface ISubtitles : ICollection<Subtitle>
    {
    }
}
