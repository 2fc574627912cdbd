/*
 * Declares the contract for a download worker: its id, source Uri, progress, state and type, plus
 * methods to start, pause, cancel or resume it.
 */
using System;
using Silverlight_renroto.Core.Model;

namespace Silverlight_renroto.Core.Download
{
    public interface IDownloadWorker
    {
        Uri FileUri { get; }
        string Id { get; }
        int ProgressValue { get; }
        bool RequireUserToStart { get; }

        DownloadState State { get; }

        DownloadType Type { get; }

        void Cancel();

        void MarkWaiting();

        void Pause();
        void PauseNoConnection();
        void ResumeOldState();
        void Start();
    }
}
