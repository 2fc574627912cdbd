using System;
using System.Threading.Tasks;
using Silverlight_renroto.Core.Model;

namespace Silverlight_renroto.Core.Services
{
    /// <summary>
    /// Both calls key the statistics by a string content id. The player call also sends the
    /// playback position as a TimeSpan. Each returns a Task.
    /// </summary>
    public interface ITrackingWebService
    {
        /// <summary>
        /// Async tracking method.
        /// Calls the API to log in the server the download action for statistics.
        /// </summary>
        /// <param name="contentId">content id</param>
        Task TraceDownloadActionAsync(string contentId);

        /// <summary>
        /// Async tracking method.
        /// Calls the API to log in the server the Player actions for statistics.
        /// </summary>
        /// <param name="playerPingType"><see cref="PlayerPingType"/></param>
        /// <param name="contentId">content id</param>
        /// <param name="timecode">current timecode</param>
        Task TracePlayerActionAsync(PlayerPingType playerPingType, string contentId, TimeSpan timecode);
    }
}
