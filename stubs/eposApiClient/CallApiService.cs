// Stands in for CallApiService of the E-POS client SDK: the fiscal module is kept in memory, one per port on this machine (127.0.0.1, localhost).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using eposApiClient.Models;
using eposApiClient.Models.Responce;

namespace eposApiClient
{
    public class CallApiService
    {
        class Receipt { public SaleOrRefoundInfo Info; public DateTime Time; }

        /// <summary>The module's memory: its Z-reports (the last one open while a shift runs) and the receipts it signed.</summary>
        class Device
        {
            public string TerminalId, VirtualNumber;
            public readonly List<ZreportByNumberOrIndexMessage> Zreports = new List<ZreportByNumberOrIndexMessage>();
            public readonly Dictionary<long, Receipt> Receipts = new Dictionary<long, Receipt>();
            public long LastSeq;
            public ZreportByNumberOrIndexMessage Open => Zreports.LastOrDefault(z => z.closeTime == null);
        }

        static readonly Dictionary<string, Device> devices = new Dictionary<string, Device>();
        readonly string address;

        public string token { get; set; }

        public CallApiService(string address, string token)
        {
            this.address = address;
            this.token = token;
        }

        static string Digits(string text, int count)
        {
            var hash = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(text));
            return string.Concat(hash.Select(b => (b % 10).ToString())).Substring(0, count);
        }

        /// <summary>Only a module on this machine answers; any other address is out of reach.</summary>
        static Device Reach(string address)
        {
            if (!Uri.TryCreate(address ?? "", UriKind.Absolute, out var uri) || !uri.IsLoopback)
                throw new WebException("Нет связи с E-POS по адресу " + address);
            lock (devices)
            {
                var key = "127.0.0.1:" + uri.Port; // every loopback name reaches the same module
                if (!devices.TryGetValue(key, out var device))
                    devices[key] = device = new Device { TerminalId = "EP" + Digits(key, 12), VirtualNumber = Digits("virtual " + key, 10) };
                return device;
            }
        }

        Device Me => Reach(address);

        public ZreportByNumberOrIndexResponce ZreportByIndex(int index)
        {
            var device = Me;
            lock (device)
            {
                // Index 0 is the open Z-report; 1, 2, … count back through the closed ones.
                var closed = device.Zreports.Where(z => z.closeTime != null).ToList();
                var z = index == 0 ? device.Open : index <= closed.Count ? closed[closed.Count - index] : null;
                if (z == null)
                    throw new InvalidOperationException(index == 0 ? "Z-отчёт не открыт" : "Z-отчёт с индексом " + index + " не найден");
                z.paycheck = $"Z-отчёт №{z.number}\nТерминал {z.terminalID}\nОткрыт {z.openTime}\nЗакрыт {z.closeTime}\nЧеков {z.count}\n" +
                    $"Продажи {z.totalSaleCount}: наличные {z.totalSaleCash}, карта {z.totalSaleCard}, НДС {z.totalSaleVAT}\n" +
                    $"Возвраты {z.totalRefundCount}: наличные {z.totalRefundCash}, карта {z.totalRefundCard}, НДС {z.totalRefundVAT}";
                return new ZreportByNumberOrIndexResponce { message = z };
            }
        }

        public SimpleResponce OpenZreport()
        {
            var device = Me;
            lock (device)
            {
                if (device.Open != null)
                    throw new InvalidOperationException("Z-отчёт уже открыт");
                var z = new ZreportByNumberOrIndexMessage { terminalID = device.TerminalId, appletVersion = "1.0", number = device.Zreports.Count + 1, openTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
                device.Zreports.Add(z);
                return new SimpleResponce { message = "Z-отчёт №" + z.number + " открыт" };
            }
        }

        public SimpleResponce CloseZreport()
        {
            var device = Me;
            lock (device)
            {
                var z = device.Open ?? throw new InvalidOperationException("Z-отчёт не открыт");
                z.closeTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                return new SimpleResponce { message = "Z-отчёт №" + z.number + " закрыт" };
            }
        }

        public SaleOrRefoundResponce Sale(eposSaleModel model) => Register(false, model.@params, null);

        public SaleOrRefoundResponce Refund(eposRefundModel model) => Register(true, model.@params, model.refundInfo);

        /// <summary>Signs one receipt into the open Z-report and adds it to the report's totals.</summary>
        SaleOrRefoundResponce Register(bool refund, eposSaleParams p, RefundInfo refundOf)
        {
            var device = Me;
            lock (device)
            {
                var z = device.Open;
                string refusal = null;
                if (z == null) refusal = "Z-отчёт не открыт, сначала откройте смену";
                else if (p.items.Count == 0) refusal = "В чеке нет товаров";
                else if (refund && (refundOf == null || string.IsNullOrEmpty(refundOf.fiscalSign)))
                    refusal = "Не указан чек, по которому делается возврат";
                else if (refund && long.TryParse(refundOf.receiptSeq, out var seq) && device.Receipts.TryGetValue(seq, out var original)
                    && original.Info.fiscalSign != refundOf.fiscalSign)
                    refusal = "Фискальный признак не совпадает с чеком №" + seq;
                if (refusal != null)
                    return new SaleOrRefoundResponce { error = true, message = refusal };

                var vat = p.items.Sum(i => i.vat);
                if (refund) { z.totalRefundCount++; z.totalRefundCash += p.receivedCash; z.totalRefundCard += p.receivedCard; z.totalRefundVAT += vat; }
                else { z.totalSaleCount++; z.totalSaleCash += p.receivedCash; z.totalSaleCard += p.receivedCard; z.totalSaleVAT += vat; }
                var number = ++device.LastSeq;
                z.count++;
                z.firstReceiptSeq = z.firstReceiptSeq ?? number.ToString();
                z.lastReceiptSeq = number.ToString();

                var now = DateTime.Now;
                var info = new SaleOrRefoundInfo { terminalId = device.TerminalId, receiptSeq = number.ToString(), dateTime = now.ToString("yyyyMMddHHmmss") };
                var total = p.items.Sum(i => i.price - i.discount - i.other);
                info.fiscalSign = Digits($"{info.terminalId}|{info.receiptSeq}|{info.dateTime}|{(refund ? "R" : "S")}|{total}|{vat}", 12);
                info.qrCodeURL = $"{address.TrimEnd('/')}/check?t={info.terminalId}&r={info.receiptSeq}&c={info.dateTime}&s={info.fiscalSign}";
                device.Receipts[number] = new Receipt { Info = info, Time = now };
                return new SaleOrRefoundResponce { info = info, virtualNumber = device.VirtualNumber, message = refund ? "Возврат принят" : "Продажа принята" };
            }
        }

        public ReceiptInfoByNumberResponce GetReceiptInfoByNumber(int number)
        {
            var device = Me;
            lock (device)
            {
                if (!device.Receipts.TryGetValue(number, out var r))
                    return new ReceiptInfoByNumberResponce { ErrorMessage = "Чек №" + number + " не найден" };
                return new ReceiptInfoByNumberResponce { message = new SaleOrRefoundInfo { terminalId = r.Info.terminalId, receiptSeq = r.Info.receiptSeq,
                    fiscalSign = r.Info.fiscalSign, qrCodeURL = r.Info.qrCodeURL, dateTime = r.Time.ToString("yyyy-MM-ddTHH:mm:ss") } };
            }
        }

        public SimpleResponce CheckStatus(string checkAddress)
        {
            var device = Reach(checkAddress);
            lock (device)
                return new SimpleResponce { message = device.Open == null ? "Z-отчёт закрыт" : "Z-отчёт №" + device.Open.number + " открыт" };
        }

        public SimpleResponce GetDeviceId(string checkAddress) => new SimpleResponce { message = Reach(checkAddress).TerminalId };
    }
}
