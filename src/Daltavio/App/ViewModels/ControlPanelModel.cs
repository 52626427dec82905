/*
 * Provides minimize and close commands for the main window; minimize acts at once, while close
 * asks through the passed-in DialogService and shuts down only when confirmed.
 */
using Daltavio.App.Services;
using System.Windows;
using System.Windows.Input;

namespace Daltavio.App.ViewModels
{
    public class ControlPanelModel
    {
        public ICommand MinimizeCommand { get; }
        public ICommand CloseCommand { get; }

        public ControlPanelModel(DialogService dialogService)
        {
            MinimizeCommand = new RelayCommand(_ => Application.Current.MainWindow.WindowState = WindowState.Minimized);
            CloseCommand = new RelayCommand(_ =>
            {
                if (dialogService.ShowConfirm(new[] { "Exit", "Do you want to close the program?" }))
                    Application.Current.Shutdown();
            });
        }
    }
}
