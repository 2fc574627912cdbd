/*
 * Data contract for one version of a video. It holds the version name, audio languages, subtitles
 * with a default language and a force flag, a DRM flag, download and streaming URIs, a timecode
 * and play rights.
 */
using System;
using System.Runtime.Serialization;

namespace Silverlight_renroto.Core.Model
{
    [DataContract]
    public class VideoVersion
    {
        [DataMember(Name = "audioLanguages")]
        public AudioLanguage[] AudioLanguages { get; set; }

        [DataMember(Name = "defaultSubtitleLang")]
        public string DefaultSubtitleLang { get; set; }

        [DataMember(Name = "downloadUrl")]
        public Uri DownloadUri { get; set; }

        [DataMember(Name = "drm")]
        public bool HasDrm { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Defaults to PlayRight.Full when an instance is created through its constructor.
        /// </summary>
        [DataMember(Name = "playRights")]
        public PlayRight PlayRights { get; set; } = PlayRight.Full;

        [DataMember(Name = "streamingUrl")]
        public Uri StreamingUri { get; set; }

        [DataMember(Name = "timecode")]
        public double Timecode { get; set; }

        [DataMember(Name = "subtitles")]
        public Subtitle[] Subtitles { get; set; }

        [DataMember(Name = "forceSubtitles")]
        public bool ForceSubtitles { get; set; }
    }
}
