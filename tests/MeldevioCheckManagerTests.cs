/*
 * A local HTTP server on a free loopback port answers three queued JSON-RPC replies, one per
 * request and in queue order, and records each request body. MELDEVIOCheckManager is then driven
 * through a successful send, a send that gets an error reply, and a lookup by receipt number. The
 * calls must come in the same order as the replies, because request n receives reply n and is
 * checked as requests[n].
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using MELDEVIO.CashApp.Logics.Managers;
using MELDEVIO.CashApp.Logics.Models;
using Xunit;

namespace BelriRa.Tests
{
    public class MeldevioCheckManagerTests
    {
        // SendCheck posts the receipt in minor units to the fiscal module; the module's result comes
        // back to the caller, and its error comes back as the user's message from ErrorHelper. The unsent receipt asked for
        // by its number is asked of the module by that number.
        [Fact]
        public void SendCheck_ReturnsTheModuleResultAndThrowsItsError()
        {
            // Binding to port 0 makes the OS pick a free port; the probe is stopped at once so
            // that the HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            // Replies in call order: the first SendCheck gets the result, the second gets the
            // error, and GetFirstUnsendCheckInfoByNumber gets the third.
            var answers = new Queue<string>(new[]
            {
                "{\"jsonrpc\":\"2.0\",\"id\":1,\"result\":{\"TerminalID\":\"UZ170703100455\",\"ReceiptSeq\":\"1162\",\"DateTime\":\"2026-12-14 10:15:00\",\"FiscalSign\":\"381592655703\",\"AppletVersion\":\"0311\",\"QRCodeURL\":\"https://ofd.test/check?s=1162\"}}",
                "{\"jsonrpc\":\"2.0\",\"id\":1,\"error\":{\"code\":-32000,\"message\":\"ERROR_RECEIPT_TIME_PAST\"}}",
                "{\"jsonrpc\":\"2.0\",\"id\":1,\"result\":{\"TerminalID\":\"UZ170703100455\",\"ReceiptSeq\":\"1160\",\"DateTime\":\"2026-12-14 09:40:00\",\"FiscalSign\":\"381592655100\",\"AppletVersion\":\"0311\"}}"
            });
            var requests = new List<string>();
            // Serves exactly one request per queued answer and ends after the third.
            Task.Run(() =>
            {
                while (answers.Count > 0)
                {
                    var context = listener.GetContext();
                    // The body is recorded before the reply is written, so the indexes in requests
                    // match the call order.
                    requests.Add(new StreamReader(context.Request.InputStream).ReadToEnd());
                    var body = Encoding.UTF8.GetBytes(answers.Dequeue());
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });

            try
            {
                var manager = new MELDEVIOCheckManager($"http://127.0.0.1:{port}/api/v1/json-rpc");
                var check = new ReceiptDTO
                {
                    Time = new DateTime(2026, 12, 14, 10, 15, 0),
                    ReceivedCash = 12.5m,
                    Items = new List<DocumentCheckItemDTO>
                    {
                        new DocumentCheckItemDTO { Name = "Парацетамол", Amount = 1, Price = 12.5m, SPIC = "06001001001000000", PackageCode = "1" }
                    }
                };

                var result = manager.SendCheck(check).Result;
                Assert.Equal("UZ170703100455", result.TerminalID);
                Assert.Equal("1162", result.ReceiptSeq);
                Assert.Equal("2026-12-14 10:15:00", result.DateTime);
                Assert.Equal("381592655703", result.FiscalSign);
                Assert.Equal("https://ofd.test/check?s=1162", result.QRCodeURL);
                // The cash of 12.5 goes out as 1250 (times 100), while an Amount of 1 goes out as
                // 1000 (times 1000).
                Assert.Contains("\"ReceivedCash\":1250", requests[0]);
                Assert.Contains("\"Amount\":1000", requests[0]);

                var error = Assert.Throws<Exception>(() => manager.SendCheck(check));
                // The module's error code reaches the caller together with its user text in the
                // exception message.
                Assert.Contains("ERROR_RECEIPT_TIME_PAST - Время чека старое", error.Message);

                Assert.Equal("1160", manager.GetFirstUnsendCheckInfoByNumber(1160).Result.ReceiptSeq);
                Assert.Contains("\"method\":\"GetFirstUnsendCheckInfoByNumber\",\"params\":{\"Number\":1160}", requests[2]);
            }
            finally
            {
                // Closing the listener also stops any request the server loop is still waiting
                // for.
                listener.Close();
            }
        }
    }
}
