using System;

namespace Silverlight_renroto.Core.Messaging
{
    /// <summary>
    /// Sent when a download progress changes
    /// </summary>
    public class DownloadProgressChangedMessage
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DownloadProgressChangedMessage(int progressValue, Uri downloadUri)
            : this(progressValue, downloadUri, false)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DownloadProgressChangedMessage(int progressValue, string id, bool isReadyToPlay)
        {
            // This form leaves DownloadUri null, so receivers must match on Id instead.
            ProgressValue = progressValue;
            Id = id;
            IsReadyToPlay = isReadyToPlay;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DownloadProgressChangedMessage(int progressValue, Uri downloadUri, bool isReadyToPlay)
        {
            // This form leaves Id null, so receivers must match on DownloadUri. ProgressValue is
            // stored as given, with no clamp to 0..100.
            ProgressValue = progressValue;
            DownloadUri = downloadUri;
            IsReadyToPlay = isReadyToPlay;
        }

        /// <summary>
        /// URI to the remote file that was previously sent to Download managers with message DownloadStateChangedMessage
        /// </summary>
        public Uri DownloadUri { get; private set; }

        /// <summary>
        /// Id of the item being downloaded.
        /// </summary>
        public string Id { get; private set; }

        /// <summary>
        /// False if the download operation is not complete, otherwise send the content may be played
        /// </summary>
        public bool IsReadyToPlay { get; private set; }

        /// <summary>
        /// Current progression, in percent
        /// </summary>
        public int ProgressValue { get; private set; }
    }
}
