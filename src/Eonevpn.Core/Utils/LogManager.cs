using System;
using System.IO;

namespace Eonevpn.Core.Utils
{
    /// <summary>
    /// Appends timestamped lines to a log file beside the program.
    /// </summary>
    public class LogManager
    {
        private readonly object _lock = new object();

        public static LogManager Instance { get; } = new LogManager();

        public string LogPath { get; } = Path.Combine(AppContext.BaseDirectory, "daltavio.log");

        public void Log(string message)
        {
            lock (_lock)
            {
                File.AppendAllText(LogPath, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {message}{Environment.NewLine}");
            }
        }
    }
}
