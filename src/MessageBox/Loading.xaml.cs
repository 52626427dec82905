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
        /// The callback runs only on a change, so the false default never collapses the control; it
        /// stays visible until IsOpen goes true and then false.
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
        }

        public bool IsOpen
        {
            get => (bool)GetValue(IsOpenProperty);
            set => SetValue(IsOpenProperty, value);
        }

        private static void OnIsOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (Loading)d;
            var isOpen = (bool)e.NewValue;
            control.Visibility = isOpen ? Visibility.Visible : Visibility.Collapsed;

        }


        /// <summary>
        /// Each dot brightens for 0.4 s and fades back for 0.4 s, starting 0.2 s after the previous
        /// one, so each forever-repeating cycle lasts 1.2 s.
        /// </summary>
        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            var anim = (Storyboard)Resources["DotAnimation"];
            anim.Begin();
        }
    }
}
