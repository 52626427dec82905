/*
 * Loads the saved settings before the main window is created and shown, so the window and its
 * pages start with the loaded Options.
 */
using Daltavio.App.ViewModels;
using Daltavio.App.Views;
using Eonevpn.Core.Security;
using System.Windows;

namespace Daltavio.App
{
    public partial class App : Application
    {
        public static AppState State { get; } = new AppState();

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            SecureSettings.Load();
            MainWindow = new MainWindow();
            MainWindow.Show();
        }
    }
}
