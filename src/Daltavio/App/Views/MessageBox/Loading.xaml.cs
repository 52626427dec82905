/*
 * A WPF loading overlay whose visibility follows the boolean IsOpen dependency property. The
 * property's change callback maps true to Visible and false to Collapsed. A Grid Loaded handler
 * starts the DotAnimation storyboard from the control's resources.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Daltavio.App.Views.MessageBox
{
    /// <summary>
    /// Interaction logic for Loading.xaml
    /// </summary>
    public partial class Loading : UserControl
    {
        /// <summary>
        /// The control starts collapsed, matching the false default; the callback shows it while
        /// IsOpen is true.
        /// </summary>
        public static readonly DependencyProperty IsOpenProperty =
            DependencyProperty.Register(
                nameof(IsOpen),
                typeof(bool),
                typeof(Loading),
                new PropertyMetadata(false, OnIsOpenChanged));

        public Loading()
        {
            InitializeComponent();
            // Needed because the callback fires only when the value changes, so the default false
            // never triggers it.
            Visibility = Visibility.Collapsed;
        }

        public bool IsOpen
        {
            get => (bool)GetValue(IsOpenProperty);
            set => SetValue(IsOpenProperty, value);
        }

        private static void OnIsOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (Loading)d;
            // For example, setting IsOpen to true shows the control, and later setting it to false
            // collapses it again.
            var isOpen = (bool)e.NewValue;
            control.Visibility = isOpen ? Visibility.Visible : Visibility.Collapsed;

        }


        /// <summary>
        /// Runs on each Loaded event of the grid, so the storyboard starts again whenever the
        /// control is reloaded.
        /// </summary>
        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            var anim = (Storyboard)Resources["DotAnimation"];
            anim.Begin();
        }
    }
}
