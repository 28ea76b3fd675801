// Stands in for Click: payment by one-time code (api/v1/create_payment), status, cancel, confirmation mode, and its fiscal data service (mobile/biller.php/...).
using System.Collections.Generic;
using System.Linq;

namespace ServiceStandIns
{
    static class Click
    {
        /// <summary>
        /// The one one-time code the stand-in accepts; any other is refused.
        /// </summary>
        public const string Otp = "880000000000000001";

        class Payment
        {
            public long Id;
            public decimal Amount;
            public int Status;
            public string QrCode;
        }

        const int Hold = 1, Paid = 2, Cancelled = -1;
        static readonly List<Payment> payments = new List<Payment>();
        static bool confirmMode;

        public static void Register()
        {
            Program.Map("POST", "api/v1/create_payment", r =>
            {
                var body = r.Json;
                if ((string)body["otp_data"] != Otp)
                    return new Reply(new { error_code = -5017, error_note = "Неверный одноразовый код" });
                var payment = new Payment { Id = 1000000 + payments.Count + 1, Amount = (decimal)body["amount"], Status = confirmMode ? Hold : Paid };
                payments.Add(payment);
                return new Reply(new { error_code = 0, error_note = "", payment_id = payment.Id, payment_status = payment.Status, confirm_mode = confirmMode, card_number = "860002******0001", phone_number = "998900000001" });
            });
            Program.Map("GET", "api/v1/operators/[^/]+/status_payment_check", r =>
                Found(r.Query["payment_id"], p => new Reply(new { error_code = 0, error_note = "", payment_id = p.Id, payment_status = p.Status })));
            Program.Map("DELETE", "api/v1/operators/[^/]+/status_payment_cancel", r => Found(r.Query["payment_id"], p =>
            {
                if (p.Status == Cancelled) return new Reply(new { error_code = -9, error_note = "Платеж уже отменен", payment_id = p.Id });
                p.Status = Cancelled;
                return new Reply(new { error_code = 0, error_note = "", payment_id = p.Id });
            }));
            Program.Map("PUT", "api/v1/operator/[^/]+", r => { confirmMode = true; return Ok(); });
            Program.Map("DELETE", "api/v1/operator/[^/]+", r => { confirmMode = false; return Ok(); });
            Program.Map("POST", "api/v1/receipts", r => Found((string)r.Json["payment_id"], p =>
            {
                if (p.Status != Hold) return new Reply(new { error_code = -10, error_note = "Платеж не ожидает подтверждения" });
                p.Status = Paid;
                return Ok();
            }));

            // The fiscal data service: a paid payment gets the receipt's QR link.
            Program.Map("POST", "mobile/biller.php/operations/payments/fiscalization", r => Found((string)r.Json["payment_id"], p =>
            {
                if (p.Status != Paid) return new Reply(new { error_code = -10, error_note = "Платеж не оплачен" });
                p.QrCode = $"{Program.BaseUrl}check?click={p.Id}&sum={(long)r.Json["received_ecash"] + (long)r.Json["received_cash"]}";
                return Ok();
            }));
            Program.Map("GET", "mobile/biller.php/operations/payments/fiscaldata/[^/]+/(?<id>[^/]+)", r =>
                Found(r.Match.Groups["id"].Value, p => new Reply(new { paymentId = p.Id, qrCodeURL = p.QrCode })));
            Program.Map("POST", "mobile/biller.php/receipt.sync", r => Found((string)r.Json["payment_id"], p =>
            {
                p.QrCode = (string)r.Json["qrcode"];
                return Ok();
            }));
        }

        // A success has an empty note: the payment form takes any note of a cancel or a fiscal check as its error.
        static Reply Ok() => new Reply(new { error_code = 0, error_note = "" });

        static Reply Found(string id, System.Func<Payment, Reply> answer)
        {
            var payment = payments.FirstOrDefault(p => p.Id.ToString() == id);
            return payment == null ? new Reply(new { error_code = -16, error_note = "Платеж не найден" }) : answer(payment);
        }
    }
}
