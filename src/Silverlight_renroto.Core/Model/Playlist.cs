/*
 * A playlist serialized under the lowercase member names id, name and videos, holding its videos
 * as a VideoItem array.
 */
using System.Runtime.Serialization;

namespace Silverlight_renroto.Core.Model
{
    [DataContract]
    public class Playlist
    {
        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "videos")]
        public VideoItem[] Videos { get; set; }
    }
}
