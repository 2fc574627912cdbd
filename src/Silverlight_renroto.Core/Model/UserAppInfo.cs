/*
 * Serializable per-user app state stored under property names: device details, email, last auth
 * token, ids of played videos, the API user response and an optional volume level. PlayedVideosIds
 * is never created here, so it stays null until a caller or the deserializer sets it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using UserResponse = Silverlight_renroto.Core.Model.Api.UserResponse;
namespace Silverlight_renroto.Core.Model
{
    [DataContract]
    public class UserAppInfo
    {
        [DataMember]
        public string DeviceDetails {
            get;
            set;
        }

        [DataMember]
        public string Email {
            get;
            set;
        }

        [DataMember]
        public string LastAuthToken {
            get;
            set;
        }

        [DataMember]
        public List<string> PlayedVideosIds {
            get;
            set;
        }

        [DataMember]
        public UserResponse UserInfos {
            get;
            set;
        }

        [DataMember]
        public double? VolumeLevel {
            get;
            set;
        }
    }
}
