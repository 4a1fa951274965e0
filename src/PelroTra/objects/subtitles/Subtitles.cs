/*
 * ISubtitles backed by List, so a new instance can be handed straight to SubtitleUtils.
 */
using System.Collections.Generic;

using PelroTra.models.subtitles;

namespace PelroTra.objects.subtitles
{
    public class Subtitles : List<Subtitle>, ISubtitles
    {
    }
}
