/*
 * Maps the serialized videos member to a list of VideoItem, the type CatalogResponse nests.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Silverlight_renroto.Core.Model.Api
{
    [DataContract]
    public class VideoResponse
    {
        [DataMember(Name = "videos")]
        public List<VideoItem> Videos { get; set; }
    }
}
