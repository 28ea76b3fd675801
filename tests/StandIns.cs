using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;

// The stand-ins keep one device state for the whole run (a fiscal module's open shift), so no two tests run at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BelriRa.Tests
{
    /// <summary>
    /// Starts the service stand-ins once, inside the test process, and gives their address.
    /// </summary>
    static class StandIns
    {
        static readonly Lazy<string> address = new Lazy<string>(() =>
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var main = Assembly.Load("ServiceStandIns").EntryPoint;
            new Thread(() => main.Invoke(null, new object[] { new[] { "--port", port.ToString() } })) { IsBackground = true }.Start();
            var url = $"http://127.0.0.1:{port}/";
            for (var i = 0; ; i++)
            {
                try
                {
                    new WebClient().DownloadString(url + "api/v1/info/serial");
                    return url;
                }
                catch (WebException) when (i < 50)
                {
                    Thread.Sleep(100);
                }
            }
        });

        public static string Address => address.Value;
    }
}
