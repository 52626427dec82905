/*
 * Settings page: HomeURL and ApiURL are copied from SecureSettings.Options when the model is built
 * and written back only on Save, which also persists them and raises the settings-changed event.
 * Sign out asks for confirmation, disposes App.State and returns to the login page with a backward
 * slide.
 */
using Daltavio.App.Services;
using Daltavio.App.Views;
using Eonevpn.Core.Security;
using System.Windows;
using System.Windows.Input;

namespace Daltavio.App.ViewModels
{
    public class SettingViewModel
    {
        private readonly DialogService _dialogService = new DialogService();

        public string HomeURL { get; set; } = SecureSettings.Options.HomeURL;
        public string ApiURL { get; set; } = SecureSettings.Options.ApiURL;
        public ICommand SaveCommand { get; }
        public ICommand LogoutCommand { get; }

        public SettingViewModel()
        {
            SaveCommand = new RelayCommand(_ =>
            {
                SecureSettings.Options.HomeURL = HomeURL;
                // API clients already built keep their old base address; only clients created
                // after this use the new ApiURL.
                SecureSettings.Options.ApiURL = ApiURL;
                SecureSettings.Save();
                _dialogService.ShowAlert(new[] { "Setting", "The settings are saved." });
            });
            LogoutCommand = new RelayCommand(async _ =>
            {
                if (_dialogService.ShowConfirm(App.State.CurrentUserId, new[] { "Sign out", " will be signed out." })
                    && Application.Current.MainWindow is MainWindow mainWindow)
                {
                    App.State.Dispose();
                    await mainWindow.NavigateToPage(new LoginView(), true);
                }
            });
        }
    }
}
