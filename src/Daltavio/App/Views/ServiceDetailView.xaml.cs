/*
 * Shows one service, handing the given ServiceInfo to a new ServiceDetailViewModel set as data
 * context.
 */
using Daltavio.App.ViewModels;
using Eonevpn.Core.API.ApiModels;
using System.Windows.Controls;

namespace Daltavio.App.Views
{
    public partial class ServiceDetailView : UserControl
    {
        public ServiceDetailView(ServiceInfo service)
        {
            InitializeComponent();
            DataContext = new ServiceDetailViewModel(service);
        }
    }
}
