/*
 * Serializable app settings under their property names: notification toggle, video storage root
 * path, last preroll Uri and an optional device id that stays null until assigned.
 */
using System;
using System.Runtime.Serialization;

namespace Silverlight_renroto.Core.Model
{
    [DataContract]
    public class Settings
    {
        [DataMember]
        public bool DisplayNotifications {
            get;
            set;
        }

        [DataMember]
        public string VideoStoreRoot {
            get;
            set;
        }

        [DataMember]
        public Uri LastPrerollUri {
            get;
            set;
        }

        [DataMember]
        public Guid? DeviceId {
            get;
            set;
        }
    }
}
