/*
 * Empty message class; only its type carries meaning.
 */
namespace Silverlight_renroto.Core.Messaging
{
    public class UpdateListMessage
    {
    }
}
