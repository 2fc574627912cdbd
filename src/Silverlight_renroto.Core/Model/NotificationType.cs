/*
 * Names three notification events; DownloadStarted, being first, is the zero default.
 */
namespace Silverlight_renroto.Core.Model
{
    public enum NotificationType
    {
        DownloadStarted,
        VideoReadyToPlay,
        DownloadCompleted,
    }
}
