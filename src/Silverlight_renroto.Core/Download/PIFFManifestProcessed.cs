/*
 * Message payload naming the PIFFAssetManager whose manifest-processed event fired, sent through
 * the messenger.
 */
using Microsoft.MediaPlatform.EnhancedMovies.Cache;


namespace Silverlight_renroto.Core.Download
{
    public class PIFFManifestProcessed
    {
        public PIFFAssetManager Manager {
            get;
            set;
        }
    }
}
