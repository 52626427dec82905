/*
 * A confirmation window with a title and a message, centered over its owner after it loads;
 * callers read Result once it has closed.
 */
using Eonevpn.Core.Utils;
using System.Windows;

namespace Daltavio.App.Views.MessageBox
{
    /// <summary>
    /// ConfirmBoxType2.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ConfirmBoxType2 : Window
    {
        /// <summary>
        /// Defaults to false, so closing the window any other way reads as a cancel.
        /// </summary>
        public bool Result { get; private set; }

        public ConfirmBoxType2(string[] contents, Window owner = null)
        {
            InitializeComponent();
            ShowInTaskbar = false;
            
            if(owner != null)
                Owner = owner;

            Loaded += (_, __) => UpdatePosition(); // 약간 지연 후 실행

            titleBlock.Text = contents[0];
            messageBlock.Text = contents[1];
        }

        private void UpdatePosition()
        {
            if (Owner == null) return;
            UpdateLayout();
            // With the owner's Top at 50, an owner height of 600 and a box height of 200, Top
            // becomes 50 + (600 − 200) / 2 = 250; a box taller than its owner gets a Top above the
            // owner's.
            Left = Owner.Left + (Owner.ActualWidth - ActualWidth) / 2;
            Top = Owner.Top + (Owner.ActualHeight - ActualHeight) / 2;
        }

        private void Confirm_Click(object sender, RoutedEventArgs e)
        {
            Result = true;
            Close();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            Result = false;
            Close();
        }
    }
}
