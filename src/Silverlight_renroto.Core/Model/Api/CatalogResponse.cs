/*
 * Data contract that nests a VideoResponse under the serialized name catalog.
 */
using System.Runtime.Serialization;

namespace Silverlight_renroto.Core.Model.Api
{
    [DataContract]
    public class CatalogResponse
    {
        [DataMember(Name = "catalog")]
        public VideoResponse Catalog { get; set; }
    }
}
