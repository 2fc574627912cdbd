/*
 * Serializable record of a playlist kept for offline use: its id, its name and the default
 * subtitle language of one chosen video. Equality and hashing use Id alone, so two records with
 * the same Id but different names compare equal and collide in sets and dictionary keys.
 */
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace Silverlight_renroto.Core.Model
{
    [DataContract]
    public class OfflinePlaylistData
    {
        public OfflinePlaylistData() {
        }

        /// <summary>
        /// Takes the first video whose Id equals videoId, then that video's first version with a
        /// StreamingUri, and copies its DefaultSubtitleLang; the ?. chain leaves it null when no
        /// video matches, the video has no versions, or no version streams.
        /// </summary>
        public OfflinePlaylistData(Playlist playlist, string videoId) {
            Id = playlist.Id;
            Name = playlist.Name;
            var videoItem = playlist.Videos.FirstOrDefault(v => v.Id == videoId);
            DefaultSubtitleLang = videoItem?.Versions?.FirstOrDefault(v => v.StreamingUri != null)?.DefaultSubtitleLang;
        }

        /// <summary>
        ///     Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        [DataMember(Name = "id")]
        public int Id {
            get;
            set;
        }

        /// <summary>
        ///     Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        [DataMember(Name = "name")]
        public string Name {
            get;
            set;
        }

        /// <summary>
        ///     Gets or sets the default subtitle lang.
        /// </summary>
        /// <value>The default subtitle lang.</value>
        [DataMember(Name = "defaultSubtitleLang")]
        public string DefaultSubtitleLang {
            get;
            set;
        }

        /// <summary>
        /// Static Equals handles nulls first: both null gives true, one null gives false; otherwise
        /// the virtual Equals below runs.
        /// </summary>
        public static bool operator ==(OfflinePlaylistData left, OfflinePlaylistData right) {
            return Equals(left, right);
        }

        public static bool operator !=(OfflinePlaylistData left, OfflinePlaylistData right) {
            return !Equals(left, right);
        }

        public override bool Equals(object obj) {
            if (ReferenceEquals(null, obj)) {
                return false;
            }

            if (ReferenceEquals(this, obj)) {
                return true;
            }

            // Requires an exact runtime type match, so a derived-type instance never equals a
            // plain OfflinePlaylistData with the same Id.
            if (obj.GetType() != GetType()) {
                return false;
            }

            return Equals((OfflinePlaylistData)obj);
        }

        public override int GetHashCode() {
            return Id;
        }

        #region Protected methods

        /// <summary>
        /// Assumes other is non-null, which the override above guarantees before calling it.
        /// </summary>
        protected bool Equals(OfflinePlaylistData other) {
            return Id == other.Id;
        }

        #endregion
    }
}
