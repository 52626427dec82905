/*
 * A WPF user control that shows a title area. It exposes four dependency properties: title
 * content, back content, refresh content and a refresh command. Each has a CLR wrapper that reads
 * and writes through GetValue and SetValue, so XAML bindings, styles and code all share one stored
 * value.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Daltavio.App.Views.Fragments
{
    /// <summary>
    /// Interaction logic for TitleControl.xaml
    /// </summary>
    public partial class TitleControl : UserControl
    {
        /// <summary>
        /// Registered with no metadata, so this and the three properties below default to null and
        /// run no change callback.
        /// </summary>
        public static readonly DependencyProperty TitleContentProperty =
        DependencyProperty.Register("TitleContent", typeof(object), typeof(TitleControl));
        public static readonly DependencyProperty RefreshCommandProperty =
        DependencyProperty.Register("RefreshCommand", typeof(ICommand), typeof(TitleControl));
        public static readonly DependencyProperty BackContentProperty =
        DependencyProperty.Register("BackContent", typeof(object), typeof(TitleControl));
        public static readonly DependencyProperty RefreshContentProperty =
        DependencyProperty.Register("RefreshContent", typeof(object), typeof(TitleControl));

        /// <summary>
        /// InitializeComponent loads the companion XAML, and it must run before any named element
        /// from that markup is used.
        /// </summary>
        public TitleControl()
        {

            InitializeComponent();
        }
        public object TitleContent
        {
            get { return GetValue(TitleContentProperty); }
            set { SetValue(TitleContentProperty, value); }
        }
        public ICommand RefreshCommand
        {
            // The cast passes null through, so an unset command reads back as null.
            get => (ICommand)GetValue(RefreshCommandProperty);
            set => SetValue(RefreshCommandProperty, value);
        }
        public object BackContent
        {
            get { return GetValue(BackContentProperty); }
            set { SetValue(BackContentProperty, value); }
        }
        public object RefreshContent
        {
            get { return GetValue(RefreshContentProperty); }
            set { SetValue(RefreshContentProperty, value); }
        }
    }

}
