/*
 * Two DRM modes; Download is pinned to zero, so it is the default.
 */
namespace Silverlight_renroto.Core.Model
{
    public enum DrmType
    {
        Download = 0,
        Streaming
    }
}
