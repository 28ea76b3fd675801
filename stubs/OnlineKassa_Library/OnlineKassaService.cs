// Stands in for OnlineKassaService of OnlineKassa_Library: the PAX A930 terminal with fiscal module, kept in memory, one per port on this machine (127.0.0.1, localhost).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using OnlineKassa_Library.DTOs.RequestModels;
using OnlineKassa_Library.WebSocketModels.ResponceModels;

namespace OnlineKassa_Library
{
    public class OnlineKassaService
    {
        class Terminal { public string FmId; public long LastSaleId; }

        static readonly Dictionary<string, Terminal> terminals = new Dictionary<string, Terminal>();
        readonly string server, usernameForLogin, username, password;
        bool loggedIn;

        public Action<SaleResponce> OnSaleResponse { get; set; }
        public Action<RefundResponce> OnRefundResponse { get; set; }
        public Action<BaseWebsocetResponceModel> OnLoginResponse { get; set; }
        public Action<string> OnError { get; set; }

        public OnlineKassaService(string server, string usernameForLogin, string username, string password)
        {
            this.server = server;
            this.usernameForLogin = usernameForLogin;
            this.username = username;
            this.password = password;
        }

        static string Digits(string text, int count)
        {
            var hash = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(text));
            return string.Concat(hash.Select(b => (b % 10).ToString())).Substring(0, count);
        }

        /// <summary>Only a terminal on this machine answers; any other address gives an error.</summary>
        Terminal Reach()
        {
            if (!Uri.TryCreate(server ?? "", UriKind.Absolute, out var uri) || !uri.IsLoopback)
            {
                OnError?.Invoke("Нет связи с терминалом по адресу " + server);
                return null;
            }
            lock (terminals)
            {
                var key = "127.0.0.1:" + uri.Port; // every loopback name reaches the same module
                if (!terminals.TryGetValue(key, out var t))
                    terminals[key] = t = new Terminal { FmId = "PX" + Digits(key, 12) };
                return t;
            }
        }

        public void Ping() => Reach();

        public void Login()
        {
            if (Reach() == null) return;
            loggedIn = !string.IsNullOrEmpty(usernameForLogin) && !string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password);
            OnLoginResponse?.Invoke(new BaseWebsocetResponceModel { error = loggedIn ? null : "Неверные имя пользователя или пароль" });
        }

        /// <summary>Signs a receipt for the request and returns the request id; the receipt comes through OnSaleResponse.</summary>
        public string Sale(SaleRequestDTO request)
        {
            var receipt = Sign(request.id, request.data.products?.Count ?? 0, request.data.totalAmount, "SALE", null);
            if (receipt != null)
                OnSaleResponse?.Invoke(new SaleResponce { requestId = request.id.ToString(), payload = new SalePayload { saleReceipt = receipt } });
            return request.id.ToString();
        }

        public string Refund(RefundRequestDTO request)
        {
            var receipt = Sign(request.id, request.data.products?.Count ?? 0, request.data.amount, "REFUND", request.data.saleId ?? "");
            if (receipt != null)
                OnRefundResponse?.Invoke(new RefundResponce { requestId = request.id.ToString(), payload = new RefundPayload { refundReceipt = receipt } });
            return request.id.ToString();
        }

        SaleReceipt Sign(Guid id, int products, int amount, string kind, string refundOf)
        {
            var t = Reach();
            if (t == null) return null;
            string refusal = !loggedIn ? "Терминал: сначала выполните вход" : products == 0 ? "Терминал: в чеке нет товаров"
                : refundOf == "" ? "Терминал: не указан чек продажи для возврата" : null;
            if (refusal != null)
            {
                OnError?.Invoke(refusal);
                return null;
            }
            lock (t)
            {
                var r = new SaleReceipt { fmId = t.FmId, saleId = (++t.LastSaleId).ToString(), date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
                r.fSign = Digits($"{r.fmId}|{r.saleId}|{r.date}|{kind}|{refundOf}|{id}|{amount}", 12);
                r.qr = $"{server.TrimEnd('/').Replace("ws://", "http://").Replace("wss://", "https://")}/check?t={r.fmId}&r={r.saleId}&c={r.date.Replace(" ", "T")}&s={r.fSign}&sum={amount}";
                return r;
            }
        }
    }
}
