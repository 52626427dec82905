using Daltavio.App.Views;
using System.Windows.Controls;

namespace Daltavio.App.Navigation
{
    public static class PageFactory
    {
        /// <summary>
        /// The page the side menu's Service button and a sign-in open.
        /// </summary>
        public static UserControl CreateServiceEntry()
        {
            return new ServiceView();
        }
    }
}
