/*
 * Wraps three message box windows, each given the current main window as owner; ShowDialog blocks
 * until the box closes, so the confirm methods return the Result read after it.
 */
using Daltavio.App.Views.MessageBox;
using System.Windows;

namespace Daltavio.App.Services
{
    /// <summary>
    /// Shows the message boxes modally, centred on the main window.
    /// </summary>
    public class DialogService
    {
        public void ShowAlert(string[] contents)
        {
            new AlertBox(contents, Application.Current.MainWindow).ShowDialog();
        }

        public bool ShowConfirm(string[] contents)
        {
            var box = new ConfirmBoxType2(contents, Application.Current.MainWindow);
            box.ShowDialog();
            return box.Result;
        }

        /// <summary>
        /// Takes an id beside the contents; the sign-out prompt in SettingViewModel passes the
        /// signed-in user id here.
        /// </summary>
        public bool ShowConfirm(string id, string[] contents)
        {
            var box = new ConfirmBoxType1(id, contents, Application.Current.MainWindow);
            box.ShowDialog();
            return box.Result;
        }
    }
}
