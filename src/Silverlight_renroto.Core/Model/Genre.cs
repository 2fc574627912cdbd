/*
 * An empty data contract: serialization keeps each instance but no content.
 */
using System.Runtime.Serialization;

namespace Silverlight_renroto.Core.Model
{
    [DataContract]
    public class Genre
    {
    }
}
