/*
 * Data contract for an error's numeric code and text, serialized under the names "code" and
 * "message".
 */
using System.Runtime.Serialization;


namespace Silverlight_renroto.Core.Model
{
    [DataContract]
    public class ErrorDetail
    {
        [DataMember(Name = "code")]
        public int Code {
            get;
            set;
        }

        [DataMember(Name = "message")]
        public string Message {
            get;
            set;
        }
    }
}
