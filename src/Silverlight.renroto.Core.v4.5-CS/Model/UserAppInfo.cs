using System.Collections.Generic;
using System.Runtime.Serialization;

using IUtlLoggingService = NExtensions.Logging.IUtlLoggingService;
using ITechnicalLogger = NExtensions.Logging.ITechnicalLogger;
using BaseResponse = Silverlight_renroto.Core.Model.Api.BaseResponse;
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
