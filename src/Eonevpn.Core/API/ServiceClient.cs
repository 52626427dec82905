/*
 * Fetches the service list from the services endpoint, which the base client parses into an
 * envelope.
 */
using Eonevpn.Core.API.ApiModels;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Eonevpn.Core.API
{
    public class ServiceClient : ApiClient
    {
        public Task<ApiResponse<List<ServiceInfo>>> FetchServices()
        {
            return GetAsync<List<ServiceInfo>>("services");
        }
    }
}
