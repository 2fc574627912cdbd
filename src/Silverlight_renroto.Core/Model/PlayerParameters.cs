namespace Silverlight_renroto.Core.Model
{
    public class PlayerParameters
    {
        /// <summary>
        /// Defaults to not streamed and MovieType. The video is stored without a null check.
        /// </summary>
        public PlayerParameters(VideoItem video, bool isStreamed = false, VideoType videoType = VideoType.MovieType) {
            Video = video;
            VideoType = videoType;
            IsStreamed = isStreamed;
        }

        /// <summary>
        ///     Gets a value indicating whether the video is streamed.
        /// </summary>
        /// <value><c>true</c> if the video is streamed.</value>
        public bool IsStreamed {
            // Private setters mean these values are fixed once the constructor has run.
            get;
            private set;
        }

        /// <summary>
        ///     Gets the 'video item' to display.
        /// </summary>
        /// <value>The video item.</value>
        public VideoItem Video {
            get;
            private set;
        }

        public VideoType VideoType {
            get;
            private set;
        }
    }
}
