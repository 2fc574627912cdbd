// Stand-in for Microsoft's EnhancedMovies smooth-streaming cache (not served here, not rebuilt):
// a manager per asset that downloads nothing, so its events are never raised.
using System;
using System.Windows.Threading;

namespace Microsoft.MediaPlatform.EnhancedMovies.Cache
{
    public class AssetInfo
    {
        public string TitleFolder { get; set; }
    }

    public class PIFFDownloadProgressEventArgs : EventArgs
    {
    }

    public class PIFFAssetManager
    {
        public PIFFAssetManager(AssetInfo assetInfo, Dispatcher dispatcher)
        {
        }

#pragma warning disable CS0067
        public event EventHandler ManifestProcessed;

        public event EventHandler<PIFFDownloadProgressEventArgs> DownloadProgress;
#pragma warning restore CS0067
    }
}
