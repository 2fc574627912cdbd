/*
 * Message payload pairing a PIFFAssetManager with one of its download progress event args, sent
 * through the messenger.
 */
using Microsoft.MediaPlatform.EnhancedMovies.Cache;

namespace Silverlight_renroto.Core.Download
{
    public class PIFFAssetManagerProgress
    {
        public PIFFDownloadProgressEventArgs Progress {
            get;
            set;
        }

        public PIFFAssetManager Manager {
            get;
            set;
        }        
    }
}
