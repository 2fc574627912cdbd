using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using NExtensions.Extensions;
using NExtensions.ViewModel;

namespace Silverlight_renroto.Core.Model
{
    /// <summary>
    /// The empty namespace keeps serialized elements unqualified. Changing it changes every element
    /// name the serializer expects.
    /// </summary>
    [DataContract(Namespace = "")]
    public class VideoItem : NotifyingObject
    {
        /// <summary>
        /// Backing fields exist only for the properties that raise change notifications.
        /// </summary>
        private bool isReadyToPlay;
        private string productionYear;
        private int? progressValue;
        private DownloadState state;

        /// <summary>
        /// This field is only present in the API but not documented. Do not remove it !
        /// </summary>
        [DataMember(Name = "acquisition")]
        public DateTime? AcquisitionDate { get; set; }

        /// <summary>
        /// Members with no Name are written under their property names (AddedDate, DateDownloaded,
        /// KID, PlaybackPosition, ProgressValue, State). Renaming these properties changes the
        /// serialized form.
        /// </summary>
        [DataMember]
        public DateTime AddedDate { get; set; }

        /// <summary>
        /// This field is only present in the API but not documented. Do not remove it !
        /// </summary>
        [DataMember(Name = "contentClassification")]
        public string ContentClassification { get; set; }

        [DataMember(Name = "country")]
        public string Country { get; set; }

        [DataMember(Name = "countries")]
        public string[] Countries { get; set; }

        [DataMember]
        public DateTime DateDownloaded { get; set; }

        /// <summary>
        /// Nullable, so a missing duration stays distinct from zero.
        /// </summary>
        [DataMember(Name = "duration")]
        public double? Duration { get; set; }

        [DataMember(Name = "expire")]
        public DateTime? ExpirationDate { get; set; }

        [DataMember(Name = "genres")]
        public Genre[] Genres { get; set; }

        /// <summary>
        /// Identifier of the item. This optional string field is intended to be generated automatically when downloading the item
        /// The ideal is to generate a unique id. This field is also used when sending progress messages. It allows a client
        /// application to be able to associate a source item (ie : the remote video) and a target. The only requirement here is
        /// for the client application to be able to generate new ids when required.
        /// </summary>
        [DataMember(Name = "id")]
        public string Id { get; set; }

        /// <summary>
        /// This is not a data member, so it is never serialized and reads false after
        /// deserialization.
        /// </summary>
        public bool IsReadyToPlay
        {
            get { return isReadyToPlay; }
            set
            {
                // The notification is raised only on an actual change, so repeated sets cause no
                // redundant updates.
                if (isReadyToPlay != value)
                {
                    isReadyToPlay = value;
                    this.RaisePropertyChanged(_ => _.IsReadyToPlay);
                }
            }
        }

        [DataMember]
        public Guid? KID { get; set; }

        [DataMember(Name = "licensePlaybackDuration")]
        public double? LicensePlaybackDuration { get; set; }

        [DataMember(Name = "longPitch")]
        public string LongPitch { get; set; }

        [DataMember(Name = "originalTitle")]
        public string OriginalTitle { get; set; }

        [DataMember(Name = "pitch")]
        public string Pitch { get; set; }

        [DataMember]
        public TimeSpan? PlaybackPosition { get; set; }

        [DataMember(Name = "posterUrl")]
        public Uri PosterUrl { get; set; }

        /// <summary>
        /// This is not a data member, so it is lost whenever the item is serialized and read back.
        /// </summary>
        public string ProductionYear
        {
            get { return productionYear; }
            set
            {
                if (productionYear != value)
                {
                    productionYear = value;
                    this.RaisePropertyChanged(_ => _.ProductionYear);
                }
            }
        }

        /// <summary>
        /// Unlike IsReadyToPlay, this is serialized, and null is kept distinct from 0.
        /// </summary>
        [DataMember]
        public int? ProgressValue
        {
            get { return progressValue; }
            set
            {
                // Nullable comparison treats null and 0 as different, so going from null to 0
                // still raises a notification.
                if (progressValue != value)
                {
                    progressValue = value;
                    this.RaisePropertyChanged(_ => _.ProgressValue);
                }
            }
        }

        [DataMember(Name = "quality")]
        public VideoQuality Quality { get; set; }

        [DataMember]
        public DownloadState State
        {
            get { return state; }
            set
            {
                if (state != value)
                {
                    state = value;
                    this.RaisePropertyChanged(_ => _.State);
                }
            }
        }

        [DataMember(Name = "title")]
        public string Title { get; set; }

        [DataMember(Name = "versions")]
        public VideoVersion[] Versions { get; set; }

        /// <summary>
        /// This wire name matches the property in PascalCase, unlike the API members.
        /// </summary>
        [DataMember(Name = "OfflinePlaylistDatas")]
        public OfflinePlaylistData[] OfflinePlaylistDatas { get; set; }

        [DataMember(Name = "SingleDefaultSubtitle")]
        public string SingleDefaultSubtitle { get; set; }
    }
}
