using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Client;

namespace BelriRa.Managers
{
    /// <summary>
    /// Connection of the register to the chain's central SignalR hub. The hub tells registers apart by
    /// the client name; product and version go with it. The timeout is in milliseconds.
    /// </summary>
    public class CentralHUBClient
    {
        private readonly HubConnection _connection;
        private readonly IHubProxy _hub;

        public static CentralHUBClient Current { get; private set; }

        public event Action<StateChange> ConnectionStateChanged;

        public CentralHUBClient(int timeout, string url, string clientName, string productName, string version)
        {
            _connection = new HubConnection(url, new Dictionary<string, string> { { "name", clientName }, { "product", productName }, { "version", version } });
            _connection.TransportConnectTimeout = TimeSpan.FromMilliseconds(timeout);
            _connection.StateChanged += s => ConnectionStateChanged?.Invoke(s);
            _hub = _connection.CreateHubProxy("CentralHub");
            Current = this;
        }

        public Task Start() => _connection.Start();

        public void Stop() => _connection.Stop();

        /// <summary>
        /// Sends a notification to the hub; without a connection nothing is sent.
        /// </summary>
        public Task Send(string message, object data) =>
            _connection.State == ConnectionState.Connected ? _hub.Invoke("Send", message, data) : Task.CompletedTask;
    }
}

namespace BelriRa
{
    /// <summary>
    /// Notifications to the central hub through the register's current connection.
    /// </summary>
    public static class HubNotifier
    {
        public static Task Send(string message, object data) => Managers.CentralHUBClient.Current?.Send(message, data) ?? Task.CompletedTask;
    }
}
