/*
 * Data contract that maps the serialized playlists member to a Playlist array.
 */
using System.Runtime.Serialization;

namespace Silverlight_renroto.Core.Model.Api
{
    [DataContract]
    public class PlaylistsResponse
    {
        [DataMember(Name = "playlists")]
        public Playlist[] Playlists { get; set; }
    }
}
