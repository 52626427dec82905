/*
 * Exercises the API clients and VpnConnection against the ApiStub server through one StubServer
 * per test class, so results depend on the data.json beside the tests. Clients must be built after
 * the fixture has set ApiURL, since each reads it on construction.
 */
using ApiServer;
using Eonevpn.Core.API;
using Eonevpn.Core.API.ApiModels;
using Eonevpn.Core.Security;
using Eonevpn.Core.Services;
using Microsoft.AspNetCore.Builder;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

namespace Eonevpn.Core.Tests
{
    /// <summary>Runs the stand-in server in-process on a free loopback port and points ApiURL at it.</summary>
    public class StubServer : IAsyncLifetime
    {
        private WebApplication _app;

        public async Task InitializeAsync()
        {
            _app = await ApiStub.StartAsync("http://127.0.0.1:0", Path.Combine(AppContext.BaseDirectory, "data.json"));
            // Once started, Urls holds the bound address with the real port; the trailing slash
            // makes relative paths resolve beneath it.
            SecureSettings.Options.ApiURL = _app.Urls.First() + "/";
        }

        public async Task DisposeAsync()
        {
            await _app.DisposeAsync();
        }
    }

    public class ApiTests : IClassFixture<StubServer>
    {
        [Fact]
        public async Task NoticesListAndDetail()
        {
            using (var client = new NoticeClient())
            {
                var list = await client.FetchNotices();
                Assert.Equal(new[] { "Service maintenance", "Welcome" }, list.Data.Select(n => n.Title));

                var notice = (await client.FetchNoticeDetail(1)).Data;
                Assert.Contains("<b>Seoul</b>", notice.Content);
                // The detail call returns RegDate as sent; only the list page reformats dates.
                Assert.Equal("2024-03-05 10:20:00", notice.RegDate);

                // The server answers an unknown id with an error status, but the client still
                // parses the body, giving null Data.
                Assert.Null((await client.FetchNoticeDetail(99)).Data);
            }
        }

        [Fact]
        public async Task LoginChecksThePassword()
        {
            using (var client = new AuthClient())
            {
                Assert.Equal("demo", (await client.Login("demo", "demo1234")).Data);
                Assert.Null((await client.Login("demo", "wrong")).Data);
            }
        }

        [Fact]
        public async Task VpnConnectsToAFetchedServiceAndDisconnects()
        {
            ServiceInfo service;
            using (var client = new ServiceClient())
            {
                // Takes the first service, which must be on a loopback host for the server to be
                // listening on its port.
                service = (await client.FetchServices()).Data.First();
            }
            var vpn = VpnConnection.Instance;

            Assert.True(await vpn.ConnectAsync(service));
            Assert.True(vpn.IsConnected);
            Assert.Same(service, vpn.Service);
            Assert.True(await vpn.DisconnectAsync());
            Assert.False(vpn.IsConnected);
            // Nothing is left to end, so the second disconnect reports false.
            Assert.False(await vpn.DisconnectAsync());

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Binding port 0 yields a free port, and stopping the listener leaves it closed, so
            // the connect below is refused.
            var closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Assert.False(await vpn.ConnectAsync(new ServiceInfo { Name = "closed", Host = "127.0.0.1", Port = closedPort }));
            Assert.False(vpn.IsConnected);
        }
    }
}
