/*
 * Page model for one service. Connect and disconnect each show a progress box, await the shared
 * VpnConnection, close the box and raise a change for Status. Back returns to the service list
 * with a backward slide.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Daltavio.App.Navigation;
using Daltavio.App.Services;
using Daltavio.App.Views;
using Daltavio.App.Views.MessageBox;
using Eonevpn.Core.API.ApiModels;
using Eonevpn.Core.Services;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace Daltavio.App.ViewModels
{
    /// <summary>
    /// One service's page: connects and disconnects the VPN with a box shown meanwhile.
    /// </summary>
    public class ServiceDetailViewModel : ObservableObject
    {
        private readonly DialogService _dialogService = new DialogService();

        public ServiceInfo Service { get; }
        public ICommand ConnectCommand { get; }
        public ICommand DisconnectCommand { get; }
        public ICommand BackCommand { get; }

        /// <summary>
        /// Compares by Id, so a different ServiceInfo object for the same service still reads
        /// Connected; the view only sees a new value when OnPropertyChanged is raised, as the
        /// connect and disconnect methods do.
        /// </summary>
        public string Status => VpnConnection.Instance.Service?.Id == Service.Id ? "Connected" : "Not connected";

        public ServiceDetailViewModel(ServiceInfo service)
        {
            Service = service;
            ConnectCommand = new RelayCommand(async _ => await ConnectAsync());
            DisconnectCommand = new RelayCommand(async _ => await DisconnectAsync());
            BackCommand = new RelayCommand(async _ =>
            {
                if (Application.Current.MainWindow is MainWindow mainWindow)
                {
                    await mainWindow.NavigateToPage(PageFactory.CreateServiceEntry(), true);
                }
            });
        }

        private async Task ConnectAsync()
        {
            var box = new ConnectingBox(Application.Current.MainWindow);
            // Show rather than ShowDialog, so the method goes on to the await while the box is up.
            box.Show();
            var connected = await VpnConnection.Instance.ConnectAsync(Service);
            box.Close_Box();
            OnPropertyChanged(nameof(Status));
            // A connect cancelled by a disconnect issued meanwhile also returns false, so it also
            // shows this alert.
            if (!connected)
            {
                _dialogService.ShowAlert(new[] { "Connect", $"Could not connect to {Service.Name}." });
            }
        }

        private async Task DisconnectAsync()
        {
            var box = new DisConnectingBox(Application.Current.MainWindow);
            box.Show();
            await VpnConnection.Instance.DisconnectAsync();
            box.Close_Box();
            OnPropertyChanged(nameof(Status));
        }
    }
}
