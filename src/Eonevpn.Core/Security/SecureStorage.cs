/*
 * Loads a SettingsOptions from its file, or a blank one when the file doesn't exist, and saves by
 * overwriting the whole file with indented JSON.
 */
using Newtonsoft.Json;
using System.IO;

namespace Eonevpn.Core.Security
{
    /// <summary>
    /// Reads and writes the settings as JSON at one path.
    /// </summary>
    public class SecureStorage
    {
        public string FilePath { get; }

        public SecureStorage(string filePath)
        {
            FilePath = filePath;
        }

        public SettingsOptions Load()
        {
            return File.Exists(FilePath)
                ? JsonConvert.DeserializeObject<SettingsOptions>(File.ReadAllText(FilePath))
                : new SettingsOptions();
        }

        public void Save(SettingsOptions options)
        {
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(options, Formatting.Indented));
        }
    }
}
