/*
 * A window centered on its owner whose confirm button requests a disconnect from the shared
 * VpnConnection on a thread-pool task. The box does not close itself on that click and is closed
 * through Close_Box.
 */
using Eonevpn.Core.Services;
using System.Threading.Tasks;
using System.Windows;

namespace Daltavio.App.Views.MessageBox
{
    /// <summary>
    /// ConnectingBox.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ConnectingBox : Window
    {
        public ConnectingBox(Window owner = null)
        {
            InitializeComponent();
            ShowInTaskbar = false;
            // Owner may be null here; UpdatePosition then returns early and the window keeps the
            // position WPF gave it.
            Owner = owner;

            Loaded += (_, __) => UpdatePosition(); // 약간 지연 후 실행
        }

        private void UpdatePosition()
        {
            if (Owner == null) return;
            UpdateLayout();
            Left = Owner.Left + (Owner.ActualWidth - ActualWidth) / 2;
            Top = Owner.Top + (Owner.ActualHeight - ActualHeight) / 2;
        }

        private async void Confirm_Click(object sender, RoutedEventArgs e)
        {
            await Task.Run(async () =>
            {
                return await VpnConnection.Instance.DisconnectAsync();
            });
        }

        public void Close_Box()
        {
            this.Close();
        }
    }
}
