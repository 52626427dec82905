using Daltavio.App.ViewModels;
using System.Windows.Controls;

namespace Daltavio.App.Views
{
    public partial class NoticeDetailView : UserControl
    {
        /// <summary>
        /// The box is handed over once loaded, since the parser takes its ActualWidth.
        /// </summary>
        public NoticeDetailView(int noticeId)
        {
            InitializeComponent();
            var viewModel = new NoticeDetailViewModel(noticeId);
            DataContext = viewModel;
            Loaded += async (_, __) =>
            {
                viewModel.RichTextBox = ContentBox;
                await viewModel.LoadNotice();
            };
        }
    }
}
