/*
 * Persisted settings; ApiURL becomes the base address of each API client.
 */
namespace Eonevpn.Core.Security
{
    public class SettingsOptions
    {
        public string HomeURL { get; set; }
        public string ApiURL { get; set; }
    }
}
