/*
 * Notice list page: fetches the notices, rewrites each RegDate in the yyyy.MM.dd pattern, and
 * opens a NoticeDetailView by the chosen notice's id.
 */
using Daltavio.App.Views;
using Eonevpn.Core.API;
using Eonevpn.Core.API.ApiModels;
using Eonevpn.Core.Utils;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Controls;

namespace Daltavio.App.ViewModels
{
    public class NoticeViewModel : ListViewModel<NoticeDetail>
    {
        protected override async Task<List<NoticeDetail>> FetchAsync()
        {
            using (var client = new NoticeClient())
            {
                var notices = (await client.FetchNotices()).Data;
                // A null Data passes through as null Items, and dates that don't parse stay as
                // they came.
                notices?.ForEach(notice => notice.RegDate = notice.RegDate.ToFormat("yyyy.MM.dd"));
                return notices;
            }
        }

        protected override UserControl CreatePage(NoticeDetail notice)
        {
            return new NoticeDetailView(notice.Id);
        }
    }
}
