/*
 * Builds the settings view with a new SettingViewModel, which reads the current settings.
 */
using Daltavio.App.ViewModels;
using System.Windows.Controls;

namespace Daltavio.App.Views
{
    public partial class SettingView : UserControl
    {
        public SettingView()
        {
            InitializeComponent();
            DataContext = new SettingViewModel();
        }
    }
}
