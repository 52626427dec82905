/*
 * Watches App.State to show or hide the navigation bar with the login flag and to mark the button
 * for the current page. Button clicks are routed to MainWindow.NavigateToPage, and the home link
 * opens the configured HomeURL when one is set. A SecureSettings change handler is attached only
 * while the panel is loaded.
 */
using Eonevpn.Core.Security;
using Daltavio.App.Navigation;
using Daltavio.App.Views.Fragments;
using System.Windows;
using System.Windows.Controls;

namespace Daltavio.App.Views.Fragments
{
    /// <summary>
    /// NavigationPanel.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class NavigationPanel : UserControl
    {
        public NavigationPanel()
        {
            InitializeComponent();

            // The settings handler is attached on Loaded and detached on Unloaded, so a panel
            // removed from the tree no longer receives callbacks from that static event.
            Loaded += NavigationPanel_Loaded;
            Unloaded += NavigationPanel_Unloaded;

            // This lambda runs for every App.State property change; only IsLogin and CurrentPage
            // changes update the UI.
            App.State.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(App.State.IsLogin))
                {
                    NavigationPanelFrame.Visibility = App.State.IsLogin
                        ? Visibility.Visible
                        : Visibility.Collapsed;
                }

                if (e.PropertyName == nameof(App.State.CurrentPage))
                {
                    // Detail pages count as their list page, so a ServiceDetailView marks SERVICE.
                    // Each line also sets its Tag back to null when the page moves elsewhere.
                    SERVICE.Tag = App.State.CurrentPage is ServiceView || App.State.CurrentPage is ServiceDetailView ? "Selected" : null;
                    NOTICE.Tag = App.State.CurrentPage is NoticeView || App.State.CurrentPage is NoticeDetailView ? "Selected" : null;
                    SETTING.Tag = App.State.CurrentPage is SettingView ? "Selected" : null;
                }
            };
        }

        private void NavigationPanel_Loaded(object sender, RoutedEventArgs e)
        {
            SecureSettings.OnSettingsChanged += OnSettingsChangedHandler;
        }

        private void NavigationPanel_Unloaded(object sender, RoutedEventArgs e)
        {
            SecureSettings.OnSettingsChanged -= OnSettingsChangedHandler;
        }


        private void OnSettingsChangedHandler(SecureStorage s)
        {
        }

        private async void ServiceButton_Click(object sender, RoutedEventArgs e)
        {
            if (Application.Current.MainWindow is MainWindow mainWindow)
            {
                // The service entry page comes from PageFactory instead of a direct constructor;
                // all three buttons pass false as NavigateToPage's second argument.
                await mainWindow.NavigateToPage(PageFactory.CreateServiceEntry(), false);
            }
        }
        private async void NoticeButton_Click(object sender, RoutedEventArgs e)
        {
            if (Application.Current.MainWindow is MainWindow mainWindow)
            {
                await mainWindow.NavigateToPage(new NoticeView(), false);
            }
        }
        private async void SettingButton_Click(object sender, RoutedEventArgs e)
        {
            if (Application.Current.MainWindow is MainWindow mainWindow)
            {
                await mainWindow.NavigateToPage(new SettingView(), false);
            }
        }

        private void HomePageLink_Click(object sender, RoutedEventArgs e)
        {
            // With no HomeURL set there is nothing to open.
            if (!string.IsNullOrWhiteSpace(SecureSettings.Options.HomeURL))
                System.Diagnostics.Process.Start(SecureSettings.Options.HomeURL);
        }
    }
}
