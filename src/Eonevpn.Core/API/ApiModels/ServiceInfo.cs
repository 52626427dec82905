/*
 * A service from the API; VpnConnection opens TCP to its Host and Port.
 */
namespace Eonevpn.Core.API.ApiModels
{
    public class ServiceInfo
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Host { get; set; }
        public int Port { get; set; }
    }
}
