using Silverlight_renroto.Core.Model;

namespace Silverlight_renroto.Core.Messaging
{
    /// <summary>
    /// Sent from StartUp to Player when the selected video is ready to play
    /// </summary>
    public class VideoPlayMessage
    {
        /// <summary>
        /// With the defaults, the video plays alone from its start: a null PlaylistId means no
        /// playlist, and 0 means the beginning.
        /// </summary>
        public VideoPlayMessage(VideoItem video, int? playlistId = null, int startPosition = 0)
        {
            PlayedVideo = video;
            PlaylistId = playlistId;
            StartPosition = startPosition;
        }

        public VideoItem PlayedVideo { get; set; }

        /// <summary>
        /// Id of the playlist, if video must be played as part of a playlist
        /// </summary>
        public int? PlaylistId { get; set; }

        /// <summary>
        /// Start playback position in seconds
        /// </summary>
        public int StartPosition { get; set; }
    }
}
