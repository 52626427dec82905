/*
 * An alert window with a title and a message; it centers itself over its owner once loaded and
 * reports acceptance through DialogResult.
 */
using Eonevpn.Core.Utils;
using System.Windows;

namespace Daltavio.App.Views.MessageBox
{
    /// <summary>
    /// AlertBox.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class AlertBox : Window
    {
        public AlertBox(Window owner = null)
        {
            InitializeComponent();
            ShowInTaskbar = false;

            if (owner != null)
                Owner = owner;

            Loaded += (_, __) => UpdatePosition(); // 약간 지연 후 실행
        }

        /// <summary>
        /// contents needs at least two entries: index 0 is the title and index 1 is the message.
        /// </summary>
        public AlertBox(string[] contents, Window owner = null)
        {
            InitializeComponent();
            ShowInTaskbar = false;

            if (owner != null)
                Owner = owner;

            Loaded += (_, __) => UpdatePosition(); // 약간 지연 후 실행

            titleBlock.Text = contents[0];
            messageBlock.Text = contents[1];
        }

        private void UpdatePosition()
        {
            if (Owner == null) return;
            UpdateLayout();
            // UpdateLayout runs first so the actual sizes are current. For example, an owner at
            // Left 100 that is 800 wide with a 400-wide box gives 100 + (800 − 400) / 2 = 300.
            Left = Owner.Left + (Owner.ActualWidth - ActualWidth) / 2;
            Top = Owner.Top + (Owner.ActualHeight - ActualHeight) / 2;
        }

        private void Confirm_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }
    }
}
