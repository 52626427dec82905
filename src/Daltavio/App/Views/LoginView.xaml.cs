/*
 * Builds the login view and gives it a fresh LoginViewModel as data context.
 */
using Daltavio.App.ViewModels;
using System.Windows.Controls;

namespace Daltavio.App.Views
{
    public partial class LoginView : UserControl
    {
        public LoginView()
        {
            InitializeComponent();
            DataContext = new LoginViewModel();
        }
    }
}
