/*
 * Carries only a resource name string, settable after construction.
 */
namespace Silverlight_renroto.Core.Messaging
{
    public class TooMuchDevicesMessage
    {
        public TooMuchDevicesMessage(string resourceName)
        {
            ResourceName = resourceName;
        }
        public string ResourceName { get; set; }
    }
}
