/*
 * Creates the service list model as data context and fetches the list each time the view raises
 * Loaded.
 */
using Daltavio.App.ViewModels;
using System.Windows.Controls;

namespace Daltavio.App.Views
{
    public partial class ServiceView : UserControl
    {
        public ServiceView()
        {
            InitializeComponent();
            var viewModel = new ServiceViewModel();
            DataContext = viewModel;
            Loaded += async (_, __) => await viewModel.LoadAsync();
        }
    }
}
