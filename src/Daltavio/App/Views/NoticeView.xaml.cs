/*
 * Creates the notice list model as data context and loads the list each time the view raises
 * Loaded.
 */
using Daltavio.App.ViewModels;
using System.Windows.Controls;

namespace Daltavio.App.Views
{
    public partial class NoticeView : UserControl
    {
        public NoticeView()
        {
            InitializeComponent();
            var viewModel = new NoticeViewModel();
            DataContext = viewModel;
            Loaded += async (_, __) => await viewModel.LoadAsync();
        }
    }
}
