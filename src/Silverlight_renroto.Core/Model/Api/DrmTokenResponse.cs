/*
 * Data contract that reads a single string from the member token.
 */
using System.Runtime.Serialization;

namespace Silverlight_renroto.Core.Model.Api
{
    [DataContract]
    public class DrmTokenResponse
    {
        [DataMember(Name = "token")]
        public string Token { get; set; }
    }
}
