/*
 * Code-behind for a panel bound to a ControlPanelModel built with a DialogService; pressing on the
 * panel lets the user drag the host window.
 */
using Daltavio.App.ViewModels;
using Daltavio.App.Services;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Daltavio.App.Views.Fragments
{
    /// <summary>
    /// ControlPanel.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ControlPanel : UserControl
    {
        private ControlPanelModel _viewModel;

        public ControlPanel()
        {
            InitializeComponent();
            _viewModel = new ControlPanelModel(new DialogService());
            DataContext = _viewModel;
        }

        private void DragPoint(object sender, MouseButtonEventArgs e)
        {
            // The check is needed because WPF's DragMove requires the left button to be held.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                Window.GetWindow(this)?.DragMove();
            }
        }
    }
}
