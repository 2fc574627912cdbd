using System;
using System.Runtime.Serialization;
using Silverlight_renroto.Core.Attributes;

namespace Silverlight_renroto.Core.Model.Api
{
    /// <summary>
    /// Members not marked Mandatory may be absent and keep their defaults: false, 0 or null.
    /// Several wire names differ from the property names ("playlist", "suggested", "logoUrl",
    /// "xapUrl"). Renaming a property therefore leaves the payload unchanged, but editing a Name
    /// does not. A missing threshold reads as 0 hours.
    /// </summary>
    [DataContract]
    public class ConfigResponse
    {
        /// <summary>
        /// Base URI to the customer account management website
        /// </summary>
        [Mandatory]
        [DataMember(Name = "accountUrl")]
        public Uri AccountUrl { get; set; }

        /// <summary>
        /// Color of active elements
        /// </summary>
        [Mandatory]
        [DataMember(Name = "activeColor")]
        public string ActiveColor { get; set; }

        /// <summary>
        /// Critical remaining time before video expiration threshold, in hours
        /// </summary>
        [Mandatory]
        [DataMember(Name = "criticalRemainingTimeThreshold")]
        public int CriticalRemainingTimeThreshold { get; set; }

        /// <summary>
        /// URI to the device management website
        /// </summary>
        [Mandatory]
        [DataMember(Name = "deviceManagementUrl")]
        public Uri DeviceManagementUrl { get; set; }

        /// <summary>
        /// License video expiration date could be obfuscated
        /// </summary>
        [DataMember(Name = "displayExpirationDate")]
        public bool DisplayExpirationDate { get; set; }

        /// <summary>
        /// Display playback license warning
        /// </summary>
        [DataMember(Name = "displayPlaybackLicenseWarning")]
        public bool DisplayPlaybackLicenseWarning { get; set; }

        /// <summary>
        /// Playlists filters are enabled
        /// </summary>
        [DataMember(Name = "playlist")]
        public bool EnablePlaylistFilters { get; set; }

        /// <summary>
        /// Suggested films are enabled
        /// </summary>
        [DataMember(Name = "suggested")]
        public bool EnableSuggestedFilms { get; set; }

        /// <summary>
        /// URI in recover password section
        /// </summary>
        [DataMember(Name = "forgotPwdUrl")]
        public Uri ForgotPwdUrl { get; set; }

        /// <summary>
        /// Subtitle text size in full screen
        /// </summary>
        [DataMember(Name = "fullScreenSubtitleSize")]
        public int FullscreenSubtitleSize { get; set; }

        /// <summary>
        /// Color of elements when a mouse is hovering them
        /// </summary>
        [DataMember(Name = "hoverColor")]
        public string HoverColor { get; set; }

        /// <summary>
        /// Color of inactive elements
        /// </summary>
        [DataMember(Name = "inactiveColor")]
        public string InactiveColor { get; set; }

        /// <summary>
        /// Color of informational texts
        /// </summary>
        [DataMember(Name = "informationColor")]
        public string InformationColor { get; set; }

        /// <summary>
        /// URI to a logo displayed in the the player
        /// </summary>
        [Mandatory]
        [DataMember(Name = "logoUrl")]
        public Uri PlayerLogo { get; set; }

        /// <summary>
        /// This is derived, not received, so it is kept out of serialization both ways.
        /// </summary>
        [IgnoreDataMember]
        public bool PrerollRequired
        {
            // A null PrerollUrl is the only thing that turns preroll off; no separate flag exists.
            get { return PrerollUrl != null; }
        }

        /// <summary>
        /// URI to an xml file that is the advertising definition
        /// </summary>
        [DataMember(Name = "prerollUrl")]
        public Uri PrerollUrl { get; set; }

        /// <summary>
        /// Remaining time before video expiration threshold, in hours
        /// </summary>
        [Mandatory]
        [DataMember(Name = "remainingTimeThreshold")]
        public int RemainingTimeThreshold { get; set; }

        /// <summary>
        /// URI to subscribe the end user to a plan
        /// </summary>
        [DataMember(Name = "subscribeUrl")]
        public Uri SubscribeUrl { get; set; }

        /// <summary>
        /// Base URI to the customer website
        /// </summary>
        [Mandatory]
        [DataMember(Name = "websiteUrl")]
        public Uri WebsiteUrl { get; set; }

        /// <summary>
        /// URI to the player
        /// </summary>
        [Mandatory]
        [DataMember(Name = "xapUrl")]
        public Uri XapUri { get; set; }
    }
}
