using Silverlight_renroto.Core.Model;

namespace Silverlight_renroto.Core.Messaging
{
    /// <summary>
    /// Can be used to inform the application records were changed by the provider application
    /// </summary>
    public class RecordsChangedMessage
    {
        /// <summary>
        /// Neither argument is checked, so receivers must allow either video to be null.
        /// </summary>
        public RecordsChangedMessage(VideoItem addedVideo, VideoItem removedVideo)
        {
            AddedVideo = addedVideo;
            RemovedVideo = removedVideo;
        }

        public VideoItem AddedVideo { get; private set; }
        public VideoItem RemovedVideo { get; private set; }
    }
}
