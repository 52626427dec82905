/*
 * Holds app-wide session state (login flag, current user id and displayed page) as observable
 * properties, so views that subscribe to PropertyChanged, such as the navigation panel, react
 * whenever one of them is set.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Net.NetworkInformation;
using System.Security.Policy;
using System.Windows;
using System.Windows.Controls;

namespace Daltavio.App.ViewModels
{
    public class AppState : ObservableObject
    {
        private bool _isLogin;
        private string _currentUserId;
        private UserControl _currentPage;

        public bool IsLogin
        {
            get => _isLogin;
            set => SetProperty(ref _isLogin, value);
        }
        public string CurrentUserId
        {
            get => _currentUserId;
            set => SetProperty(ref _currentUserId, value);
        }
        public UserControl CurrentPage
        {
            get => _currentPage;
            set => SetProperty(ref _currentPage, value);
        }

        /// <summary>
        /// Resets all three values through their setters rather than the fields, so each raises a
        /// change notification and listeners update as for a logout.
        /// </summary>
        public void Dispose()
        {
            IsLogin = false;
            CurrentUserId = string.Empty;
            CurrentPage = null;
        }
    }
}
