/*
 * Fetches one notice by id through NoticeClient, publishes it through Notice for binding, and
 * renders its HTML content into a RichTextBox that the view assigns. Refresh reloads the same id,
 * and Back opens a new notice list page through the main window. Dispose releases the client and
 * drops the held references.
 */
using Eonevpn.Core.API;
using Eonevpn.Core.API.ApiModels;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Daltavio.App.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using System.Windows.Input;
using Eonevpn.Core.Utils;
using Daltavio.App.Views.MessageBox;

namespace Daltavio.App.ViewModels
{
    public class NoticeDetailViewModel : ObservableObject, IDisposable
    {
        private bool _disposed = false;

        private NoticeClient _noticeClient;
        private int _noticeId;
        private NoticeDetail _notice;
        /// <summary>
        /// The view supplies this box; while it is null, LoadNotice still fetches and publishes the
        /// notice but renders nothing.
        /// </summary>
        private RichTextBox _richTextBox;

        // Commands
        public ICommand RefreshCommand { get; }
        public ICommand BackCommand { get; }

        public NoticeDetail Notice
        {
            get => _notice;
            set
            {
                SetProperty(ref _notice, value);
            }
        }
        
        public RichTextBox RichTextBox
        {
            get => _richTextBox;
            set
            {
                SetProperty(ref _richTextBox, value);
            }
        }

        public NoticeDetailViewModel(int noticeId)
        {
            _noticeClient = new NoticeClient();
            _noticeId = noticeId;

            // Initialize commands
            RefreshCommand = new RelayCommand(async _ => await LoadNotice());
            // Both commands wrap async methods in lambdas; LoadNotice catches its own exceptions,
            // so a failed refresh is only logged.
            BackCommand = new RelayCommand(async _ => await OnBackAsync());
        }

        public async Task LoadNotice()
        {
            try
            {
                var response = await _noticeClient.FetchNoticeDetail(_noticeId);
                // With null Data, Notice keeps its previous value, and the render step below uses
                // that value.
                if (response.Data != null)
                {
                    var noticeData = response.Data;
                    // Reformats the registration date into a dotted year.month.day string before
                    // publishing, so bindings receive the display form.
                    noticeData.RegDate = noticeData.RegDate.ToFormat("yyyy.MM.dd");
                    Notice = noticeData;
                }

                if (RichTextBox != null)
                {
                    // RichTextBox에 내용 설정
                    await Task.Delay(10);

                    // Builds a FlowDocument from the notice HTML using the app-wide FontFamily
                    // resource and the box's current font size and ActualWidth, so the text is
                    // laid out for the control's size at this moment.
                    RichTextBox.Document = HtmlToFlowDocument.ParseHtml(Notice.Content, (FontFamily)Application.Current.Resources["FontFamily"], RichTextBox.FontSize, RichTextBox.ActualWidth);
                    RichTextBox.Document.PagePadding = new Thickness(0);
                }
            }
            catch (Exception ex)
            {
                LogManager.Instance.Log($"Error loading services: {ex.Message}");
            }
        }

        private async Task OnBackAsync()
        {
            if (Application.Current.MainWindow is MainWindow mainWindow)
            {
                // This call passes true as the second argument, while the navigation panel's
                // buttons pass false.
                await mainWindow.NavigateToPage(new NoticeView(), true);
            }
        }

        // IDisposable 구현
        public void Dispose()
        {
            // The flag makes any later Dispose call a no-op.
            if (_disposed)
                return;

            _disposed = true;

            // The field is cleared directly and raises no notification, while Notice goes through
            // its setter and does notify.
            _richTextBox = null;
            Notice = null;

            if (_noticeClient is IDisposable disposableClient)
            {
                disposableClient.Dispose();
            }

            _noticeClient = null;
        }
    }
}
