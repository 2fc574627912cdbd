using System.Threading.Tasks;
using Silverlight_renroto.Core.Model.Api;

namespace Silverlight_renroto.Core.Services
{
    public interface IUserWebService
    {
        /// <summary>
        /// Gets basic informations about a user.
        /// </summary>
        Task<UserResponse> GetUserInfos();

        /// <summary>
        /// Logs in using the service.
        /// </summary>
        /// <param name="email">user email</param>
        /// <param name="password">user password</param>
        /// <returns>Token</returns>
        Task<string> LoginAsync(string email, string password);
        
        /// <summary>
        /// Takes the token that LoginAsync returned and reports success as a bool.
        /// </summary>
        Task<bool> LogoutAsync(string token);
    }
}
