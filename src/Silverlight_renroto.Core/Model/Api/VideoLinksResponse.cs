/*
 * Maps the serialized links member onto the Videos array of VideoLink.
 */
using System.Runtime.Serialization;

namespace Silverlight_renroto.Core.Model.Api
{
    [DataContract]
    public class VideoLinksResponse
    {
        [DataMember(Name = "links")]
        public VideoLink[] Videos { get; set; }
    }
}
