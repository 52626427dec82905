/*
 * Service list page: fetches the services through a ServiceClient disposed after the call, and
 * opens a ServiceDetailView holding the chosen ServiceInfo object itself.
 */
using Daltavio.App.Views;
using Eonevpn.Core.API;
using Eonevpn.Core.API.ApiModels;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Controls;

namespace Daltavio.App.ViewModels
{
    public class ServiceViewModel : ListViewModel<ServiceInfo>
    {
        protected override async Task<List<ServiceInfo>> FetchAsync()
        {
            using (var client = new ServiceClient())
            {
                return (await client.FetchServices()).Data;
            }
        }

        protected override UserControl CreatePage(ServiceInfo service)
        {
            return new ServiceDetailView(service);
        }
    }
}
