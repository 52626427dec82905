using Eonevpn.Core.Security;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Eonevpn.Core.API
{
    /// <summary>
    /// Base of the API clients: JSON over an HttpClient at SecureSettings.Options.ApiURL. A refused
    /// request still gives its response body, whose Data is then null.
    /// </summary>
    public abstract class ApiClient : IDisposable
    {
        private readonly HttpClient _httpClient = new HttpClient { BaseAddress = new Uri(SecureSettings.Options.ApiURL) };

        protected async Task<ApiResponse<T>> GetAsync<T>(string path)
        {
            return await ReadAsync<T>(await _httpClient.GetAsync(path));
        }

        protected async Task<ApiResponse<T>> PostAsync<T>(string path, object body)
        {
            var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            return await ReadAsync<T>(await _httpClient.PostAsync(path, content));
        }

        private static async Task<ApiResponse<T>> ReadAsync<T>(HttpResponseMessage response)
        {
            return JsonConvert.DeserializeObject<ApiResponse<T>>(await response.Content.ReadAsStringAsync());
        }

        public void Dispose()
        {
            _httpClient.Dispose();
        }
    }
}
