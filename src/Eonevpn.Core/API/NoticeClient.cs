/*
 * Notice endpoints: the list from notices and one notice from notices/{id}, both parsed into
 * ApiResponse envelopes by the base class.
 */
using Eonevpn.Core.API.ApiModels;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Eonevpn.Core.API
{
    public class NoticeClient : ApiClient
    {
        public Task<ApiResponse<List<NoticeDetail>>> FetchNotices()
        {
            return GetAsync<List<NoticeDetail>>("notices");
        }

        public Task<ApiResponse<NoticeDetail>> FetchNoticeDetail(int id)
        {
            return GetAsync<NoticeDetail>($"notices/{id}");
        }
    }
}
