/*
 * Holds one shared settings object: it starts as a blank SettingsOptions, Load swaps in the stored
 * copy, and Save writes it back, then passes the storage to subscribers.
 */
using System;
using System.IO;

namespace Eonevpn.Core.Security
{
    /// <summary>
    /// The program's settings, kept in settings.json beside the program.
    /// </summary>
    public static class SecureSettings
    {
        private static readonly SecureStorage Storage = new SecureStorage(Path.Combine(AppContext.BaseDirectory, "settings.json"));

        public static event Action<SecureStorage> OnSettingsChanged;

        public static SettingsOptions Options { get; private set; } = new SettingsOptions();

        public static void Load()
        {
            // Replaces Options rather than updating it, so references taken before Load keep the
            // old object.
            Options = Storage.Load();
        }

        public static void Save()
        {
            Storage.Save(Options);
            OnSettingsChanged?.Invoke(Storage);
        }
    }
}
