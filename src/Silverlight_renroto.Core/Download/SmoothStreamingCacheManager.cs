/*
 * Keeps one PIFFAssetManager per title folder in a process-wide static cache. Each manager's
 * ManifestProcessed and DownloadProgress events are rebroadcast through the messenger, so
 * listeners need no reference to the manager. The async getter builds a missing manager on the UI
 * dispatcher and hands it that dispatcher, while the sync getter builds it in place with no
 * dispatcher. Whichever getter first runs for a folder decides how its manager was built, since
 * later calls of either kind return the cached one. Unregister drops an entry so the next get
 * builds a fresh manager.
 */
using Microsoft.MediaPlatform.EnhancedMovies.Cache;
using NExtensions.InversionOfControl;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Silverlight_renroto.Core.Download
{
    public class SmoothStreamingCacheManager
    {
        /// <summary>
        /// Keyed by AssetInfo.TitleFolder, so two AssetInfo objects with the same folder share one
        /// manager.
        /// </summary>
        private static Dictionary<string, PIFFAssetManager> assetManagers = new Dictionary<string, PIFFAssetManager>();

        public static async Task<PIFFAssetManager> GetAssetManagerAsync(AssetInfo assetInfo) {
            if (!assetManagers.TryGetValue(assetInfo.TitleFolder, out PIFFAssetManager manager)) {
                // The await resumes only after the dispatcher has run the lambda, so manager is
                // assigned by the time it is returned.
                await System.Windows.Deployment.Current.Dispatcher.InvokeAsync(() => {
                    manager = new PIFFAssetManager(assetInfo, System.Windows.Deployment.Current.Dispatcher);
                    assetManagers[assetInfo.TitleFolder] = manager;
                    // The messenger is resolved from IoC each time an event fires, not once when
                    // the handler is attached.
                    manager.ManifestProcessed += (sender, args) => IoC.Get<GalaSoft.MvvmLight.Messaging.IMessenger>().Send(new PIFFManifestProcessed { Manager = manager });
                    manager.DownloadProgress += (sender, args) => IoC.Get<GalaSoft.MvvmLight.Messaging.IMessenger>().Send(new PIFFAssetManagerProgress { Manager = manager, Progress = args });
                });
            }

            return manager;
        }

        public static PIFFAssetManager GetAssetManager(AssetInfo assetInfo) {
            if (assetManagers.TryGetValue(assetInfo.TitleFolder, out PIFFAssetManager manager)) {
                return manager;
            }
            // Built without a dispatcher, unlike the async path.
            manager = new PIFFAssetManager(assetInfo, null);
            assetManagers[assetInfo.TitleFolder] = manager;
            manager.ManifestProcessed += (sender, args) => IoC.Get<GalaSoft.MvvmLight.Messaging.IMessenger>().Send(new PIFFManifestProcessed { Manager = manager });
            manager.DownloadProgress += (sender, args) => IoC.Get<GalaSoft.MvvmLight.Messaging.IMessenger>().Send(new PIFFAssetManagerProgress { Manager = manager, Progress = args });
            return manager;
        }

        /// <summary>
        /// A null assetInfo is ignored; otherwise the cache entry is dropped so the next get for
        /// that folder creates and wires a new manager.
        /// </summary>
        internal static void Unregister(AssetInfo assetInfo) {
            if (assetInfo == null) {
                return;
            }

            if (assetManagers.ContainsKey(assetInfo.TitleFolder)) {
                assetManagers.Remove(assetInfo.TitleFolder);
            }
        }
    }
}
