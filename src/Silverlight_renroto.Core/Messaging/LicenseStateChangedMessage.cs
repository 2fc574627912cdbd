/*
 * Message pairing a key id Guid with an array of MediaLicense.
 */
using System;

namespace Silverlight_renroto.Core.Messaging
{
    public class LicenseStateChangedMessage
    {
        public Guid KeyId { get; set; }
        public MediaLicense[] Licenses { get; set; }
    }
}
