/*
 * Signs a user in: LoginCommand takes the password from the PasswordBox passed as its parameter,
 * and LoginAsync checks both fields, posts them through a short-lived AuthClient, and on success
 * records the user in App.State and navigates forward to the service page. Every failure path ends
 * with an alert and leaves the page as it is.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Daltavio.App.Navigation;
using Daltavio.App.Services;
using Daltavio.App.Views;
using Eonevpn.Core.API;
using Eonevpn.Core.Utils;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Daltavio.App.ViewModels
{
    public class LoginViewModel : ObservableObject
    {
        private readonly DialogService _dialogService = new DialogService();

        public string UserId { get; set; }

        /// <summary>
        /// Its parameter is the view's PasswordBox, whose password can't be bound.
        /// </summary>
        public ICommand LoginCommand { get; }

        public LoginViewModel()
        {
            LoginCommand = new RelayCommand(async passwordBox => await LoginAsync(((PasswordBox)passwordBox).Password));
        }

        private async Task LoginAsync(string password)
        {
            // UserId needs non-space text, but any non-empty password is accepted, spaces
            // included.
            if (string.IsNullOrWhiteSpace(UserId) || string.IsNullOrEmpty(password))
            {
                _dialogService.ShowAlert(new[] { "Sign in", "Enter your ID and password." });
                return;
            }

            string userId;
            try
            {
                // A fresh client is built per attempt, so a changed ApiURL takes effect on the
                // next sign-in.
                using (var client = new AuthClient())
                {
                    // A refused sign-in gives Data null rather than throwing, so it is handled
                    // below instead of in the catch.
                    userId = (await client.Login(UserId, password)).Data;
                }
            }
            catch (Exception ex)
            {
                LogManager.Instance.Log($"Error signing in: {ex.Message}");
                _dialogService.ShowAlert(new[] { "Sign in", "The server could not be reached." });
                return;
            }

            if (userId == null)
            {
                _dialogService.ShowAlert(new[] { "Sign in", "The ID or password is incorrect." });
                return;
            }

            App.State.CurrentUserId = userId;
            App.State.IsLogin = true;
            if (Application.Current.MainWindow is MainWindow mainWindow)
            {
                await mainWindow.NavigateToPage(PageFactory.CreateServiceEntry(), false);
            }
        }
    }
}
