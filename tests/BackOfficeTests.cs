using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using BelriRa.Services;
using Xunit;

namespace BelriRa.Tests
{
    // The back office answered by an HttpListener on 127.0.0.1, which the ServerUrl setting points at.
    public class BackOfficeTests
    {
        static string Serve(string answer, Action<HttpListenerRequest> seen)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            // The listener answers one request and then stops, so each test calls Serve once for
            // each request it expects.
            Task.Run(() =>
            {
                var context = listener.GetContext();
                seen(context.Request);
                var body = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
                listener.Stop();
            });
            return url;
        }

        [Fact]
        public void CreditLimitOfADebtSaleComesFromTheBackOffice()
        {
            var customer = Guid.NewGuid();
            string query = null;
            // The request is recorded before the answer is written, so query is already set when
            // CheckBalance returns.
            Properties.Settings.Default.ServerUrl = Serve("{\"CreditLimit\":500000,\"Balance\":120000.5}", r => query = r.Url.PathAndQuery);

            var info = new CustomerOnlineService().CheckBalance(customer);

            Assert.Equal("/User/UserCustomerCreditLimit?customerId=" + customer, query);
            Assert.Equal(500000m, info.CreditLimit);
            Assert.Equal(120000.5m, info.Balance);
        }

        [Fact]
        public void NoAnswerForTheCustomerStopsTheDebtSale()
        {
            // A body of JSON null is treated as no customer. Assert.Throws wants exactly
            // Exception, not a type derived from it.
            Properties.Settings.Default.ServerUrl = Serve("null", r => { });
            Assert.Throws<Exception>(() => new CustomerOnlineService().CheckBalance(Guid.NewGuid()));
        }
    }
}
