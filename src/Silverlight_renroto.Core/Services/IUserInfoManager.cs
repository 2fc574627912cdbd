/*
 * Declares user session state (token and its validity, email, user info, owned videos and volume)
 * with async initialize, authenticate and logout, and tracking of played content ids.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Silverlight_renroto.Core.Model;
using Silverlight_renroto.Core.Model.Api;

namespace Silverlight_renroto.Core.Services
{
    public interface IUserInfoManager
    {
        string AuthenticationToken { get; set; }
        string Email { get; set; }
        VideoItem[] UserVideos { get; set; }
        UserResponse UserInfos { get; set; }
        bool IsAuthenticationValid { get; set; }
        /// <summary>
        /// This is read-only, unlike IsAuthenticationValid, which callers can set.
        /// </summary>
        bool IsUserAuthenticated { get; }
        string Username { get; }
        double VolumeLevel { get; set; }

        void AddContentToPlayedVideos(string id);
        void SaveUserVideosCollection(IList<VideoItem> videos);
        Task Initialize();

        Task<bool> Authenticate(string email, string password);
        bool HasPlayedVideo(string id);
        Task Logout();
    }
}
