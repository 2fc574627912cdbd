/*
 * Data contract that wraps an ErrorDetail under the member error.
 */
using System.Runtime.Serialization;

namespace Silverlight_renroto.Core.Model.Api
{
    [DataContract]
    public class ErrorResponse
    {
        [DataMember(Name = "error")]
        public ErrorDetail Error { get; set; }
    }
}
