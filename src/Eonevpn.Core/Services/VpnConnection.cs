using Eonevpn.Core.API.ApiModels;
using Eonevpn.Core.Utils;
using System;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Eonevpn.Core.Services
{
    /// <summary>
    /// The VPN tunnel: a TCP connection held open to the service's Host and Port. Safe to call
    /// from any thread.
    /// </summary>
    public class VpnConnection
    {
        private readonly object _lock = new object();
        private TcpClient _tunnel;
        private CancellationTokenSource _connecting;

        public static VpnConnection Instance { get; } = new VpnConnection();

        public ServiceInfo Service { get; private set; }

        public bool IsConnected
        {
            get { lock (_lock) return _tunnel != null; }
        }

        /// <summary>
        /// Closes any tunnel already open, then opens one to the service; false when the connect
        /// fails or DisconnectAsync cancels it.
        /// </summary>
        public async Task<bool> ConnectAsync(ServiceInfo service)
        {
            await DisconnectAsync();
            var tunnel = new TcpClient();
            var connecting = new CancellationTokenSource();
            lock (_lock) _connecting = connecting;
            try
            {
                using (connecting.Token.Register(tunnel.Dispose))
                {
                    await tunnel.ConnectAsync(service.Host, service.Port);
                }
            }
            catch (Exception ex)
            {
                LogManager.Instance.Log($"VPN connect to {service.Name} failed: {ex.Message}");
            }
            lock (_lock)
            {
                if (_connecting == connecting)
                    _connecting = null;
                if (connecting.IsCancellationRequested || !tunnel.Connected)
                {
                    tunnel.Dispose();
                    return false;
                }
                _tunnel = tunnel;
                Service = service;
                return true;
            }
        }

        /// <summary>
        /// Cancels a connect still under way, or closes the tunnel; false when there was nothing
        /// to end.
        /// </summary>
        public Task<bool> DisconnectAsync()
        {
            lock (_lock)
            {
                if (_connecting != null)
                {
                    _connecting.Cancel();
                    _connecting = null;
                    return Task.FromResult(true);
                }
                if (_tunnel == null)
                    return Task.FromResult(false);
                _tunnel.Dispose();
                _tunnel = null;
                Service = null;
                return Task.FromResult(true);
            }
        }
    }
}
