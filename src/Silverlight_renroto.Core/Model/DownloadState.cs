/*
 * Lists download states, keeping file errors and connection errors as separate values.
 */
namespace Silverlight_renroto.Core.Model
{
    public enum DownloadState
    {
        None,
        NotStarted,
        Paused,
        Transferring,
        Completed,
        FileError,
        ConnectionError
    }
}
