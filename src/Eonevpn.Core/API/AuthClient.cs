using System.Threading.Tasks;

namespace Eonevpn.Core.API
{
    public class AuthClient : ApiClient
    {
        /// <summary>
        /// Data is the signed-in user's id, or null when the sign-in is refused.
        /// </summary>
        public Task<ApiResponse<string>> Login(string userId, string password)
        {
            return PostAsync<string>("login", new { userId, password });
        }
    }
}
