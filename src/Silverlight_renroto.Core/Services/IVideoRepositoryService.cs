/*
 * Declares fetching a user's videos asynchronously, looked up by email.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Silverlight_renroto.Core.Model;

namespace Silverlight_renroto.Core.Services
{
    public interface IVideoRepositoryService
    {
        Task<IList<VideoItem>> GetUserVideosAsync(string email);
    }
}
