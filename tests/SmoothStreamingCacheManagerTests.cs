/*
 * The test checks that SmoothStreamingCacheManager keeps one PIFFAssetManager per TitleFolder.
 * Equal folders give the same instance from the async and sync getters, and a different folder
 * gives another. Unregister(null) changes nothing, and once an asset is unregistered its folder
 * gets a new manager.
 */
using System.Threading.Tasks;
using Microsoft.MediaPlatform.EnhancedMovies.Cache;
using Silverlight_renroto.Core.Download;
using Xunit;

namespace Silverlight_renroto.Core.Tests
{
    public class SmoothStreamingCacheManagerTests
    {
        [Fact]
        public async Task KeepsOneManagerATitleFolderUntilUnregistered()
        {
            var first = new AssetInfo { TitleFolder = "first" };
            var manager = await SmoothStreamingCacheManager.GetAssetManagerAsync(first);

            Assert.Same(manager, SmoothStreamingCacheManager.GetAssetManager(new AssetInfo { TitleFolder = "first" }));
            Assert.NotSame(manager, SmoothStreamingCacheManager.GetAssetManager(new AssetInfo { TitleFolder = "second" }));

            SmoothStreamingCacheManager.Unregister(null);
            Assert.Same(manager, await SmoothStreamingCacheManager.GetAssetManagerAsync(first));

            SmoothStreamingCacheManager.Unregister(first);
            Assert.NotSame(manager, SmoothStreamingCacheManager.GetAssetManager(first));
        }
    }
}
