/*
 * Separates plain file downloads from movie and smooth-streaming downloads.
 */
namespace Silverlight_renroto.Core.Model
{
    public enum DownloadType
    {
        File,
        Movie,
        SmoothStreaming,
    }
}
