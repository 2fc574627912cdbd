/*
 * Message carrying a single settable IsLoading flag.
 */
namespace Silverlight_renroto.Core.Messaging
{
    public class DeeplinkParamsLoadedMessage
    {
        public bool IsLoading { get; set; }
    }
}
