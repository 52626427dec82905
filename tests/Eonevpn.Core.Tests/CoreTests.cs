/*
 * Unit tests for the ToFormat date extension, for saving secure settings and its change event, and
 * for the log manager writing to its file.
 */
using Eonevpn.Core.Security;
using Eonevpn.Core.Utils;
using System;
using System.IO;
using Xunit;

namespace Eonevpn.Core.Tests
{
    public class CoreTests
    {
        [Fact]
        public void ToFormatRewritesDatesOnly()
        {
            Assert.Equal("2024.03.05", "2024-03-05 10:20:00".ToFormat("yyyy.MM.dd"));
            Assert.Equal("2024.03.05", "2024-03-05T10:20:00".ToFormat("yyyy.MM.dd"));
            // Text that does not parse as a date comes back unchanged.
            Assert.Equal("soon", "soon".ToFormat("yyyy.MM.dd"));
            Assert.Null(((string)null).ToFormat("yyyy.MM.dd"));
        }

        [Fact]
        public void SaveRaisesOnSettingsChangedWithTheSavedFile()
        {
            SecureStorage saved = null;
            Action<SecureStorage> handler = s => saved = s;
            // The event is static, so the handler is removed after Save to keep it from firing in
            // other tests.
            SecureSettings.OnSettingsChanged += handler;
            var homeUrl = $"https://example.com/{Guid.NewGuid()}";
            SecureSettings.Options.HomeURL = homeUrl;
            SecureSettings.Save();
            SecureSettings.OnSettingsChanged -= handler;

            // Reloading from the reported path checks the saved file itself.
            Assert.Equal(homeUrl, new SecureStorage(saved.FilePath).Load().HomeURL);
        }

        [Fact]
        public void LogAppendsTheLine()
        {
            var message = $"test line {Guid.NewGuid()}";
            LogManager.Instance.Log(message);
            // This only passes if the line is on disk when Log returns.
            Assert.Contains(message, File.ReadAllText(LogManager.Instance.LogPath));
        }
    }
}
