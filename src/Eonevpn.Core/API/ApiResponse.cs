/*
 * Envelope for API replies, whose JSON data field fills Data.
 */
namespace Eonevpn.Core.API
{
    public class ApiResponse<T>
    {
        public T Data { get; set; }
    }
}
