/*
 * Video kinds for data contracts; the EnumMember values fix the serialized names, so renaming a
 * member keeps its wire string.
 */
using System.Runtime.Serialization;

namespace Silverlight_renroto.Core.Model
{
    [DataContract]
    public enum VideoType
    {
        [EnumMember(Value = "None")]
        None,
        [EnumMember(Value = "MovieType")]
        MovieType,
        [EnumMember(Value = "TrailerType")]
        TrailerType
    }
}
