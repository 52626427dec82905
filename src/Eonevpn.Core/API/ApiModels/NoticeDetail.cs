/*
 * A notice from the API; the list page rewrites its RegDate text in place.
 */
namespace Eonevpn.Core.API.ApiModels
{
    public class NoticeDetail
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }
        public string RegDate { get; set; }
    }
}
