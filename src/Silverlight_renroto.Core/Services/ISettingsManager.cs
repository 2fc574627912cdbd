using System;

namespace Silverlight_renroto.Core.Services
{
    public interface ISettingsManager
    {
        /// <summary>
        /// DeviceId and Version are read-only here; the other settings can be written.
        /// </summary>
        string DeviceId { get; }
        bool DisplayNotifications { get; set; }
        /// <summary>
        /// A Uri from settings.
        /// </summary>
        Uri LastPrerollUri { get; set; }
        string Version { get; }
        /// <summary>
        /// Configures where the .videos files are stored.
        /// </summary>
        string VideoStoreRoot { get; set; }
    }
}
