using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Daltavio.App.Views
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            Loaded += async (_, __) => await NavigateToPage(new LoginView(), false);
        }

        /// <summary>
        /// Shows the page, disposing the view model of the page it leaves, and slides it in from the
        /// left when going back, from the right otherwise; the task ends when the slide does.
        /// </summary>
        public async Task NavigateToPage(UserControl page, bool isBack)
        {
            if (PageHost.Content is FrameworkElement leaving && leaving.DataContext is IDisposable viewModel)
                viewModel.Dispose();

            PageHost.Content = page;
            App.State.CurrentPage = page;

            var slid = new TaskCompletionSource<bool>();
            var slide = new DoubleAnimation(isBack ? -PageHost.ActualWidth : PageHost.ActualWidth, 0, TimeSpan.FromMilliseconds(250))
            {
                EasingFunction = new CubicEase()
            };
            slide.Completed += (_, __) => slid.SetResult(true);
            PageSlide.BeginAnimation(TranslateTransform.XProperty, slide);
            await slid.Task;
        }
    }
}
