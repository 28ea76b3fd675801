// Stands in for Uzum Bank's merchant API: one-step payment by one-time code, status, cancel, partial cancel, fiscal link.
using System.Collections.Generic;
using System.Linq;

namespace ServiceStandIns
{
    /// <summary>
    /// Paths are the names of the client's UrlData constants in lower case, under any base address.
    /// </summary>
    static class Uzum
    {
        class Payment
        {
            public string Id, TransactionId, Status, FiscalUrl;
            public long Amount;
        }

        static readonly List<Payment> payments = new List<Payment>();

        public static void Register()
        {
            Program.Map("POST", "initiate_one_step_payment", r =>
            {
                var body = r.Json;
                var transactionId = (string)body["transaction_id"];
                if ((string)body["otp_data"] != Click.Otp)
                    return new Reply(new { error_code = 1003, error_message = "Неверный одноразовый код", payment_status = "FAILED" });
                if (transactionId != null && payments.Any(p => p.TransactionId == transactionId))
                    return new Reply(new { error_code = 1005, error_message = "transaction_id не уникален", payment_status = "FAILED" });
                var payment = new Payment { Id = (payments.Count + 1).ToString("D20"), TransactionId = transactionId, Amount = (long)body["amount"], Status = "PROCESSING" };
                payments.Add(payment);
                return Answer(payment);
            });
            Program.Map("POST", "check_payment_status", r => Found(r, Answer));
            Program.Map("POST", "payment_cancel", r => Found(r, p =>
            {
                if (p.Status == "CANCELLED") return new Reply(new { error_code = 1010, error_message = "Платеж уже отменен", payment_id = p.Id, payment_status = p.Status });
                p.Status = "CANCELLED";
                p.Amount = 0;
                return Answer(p);
            }));
            Program.Map("POST", "payment_cancel_partial", r => Found(r, p =>
            {
                var amount = (long)r.Json["amount"];
                if (p.Status == "CANCELLED" || amount <= 0 || amount > p.Amount)
                    return new Reply(new { error_code = 1011, error_message = "Сумма отмены больше суммы платежа", payment_id = p.Id, payment_status = p.Status });
                p.Amount -= amount;
                if (p.Amount == 0) p.Status = "CANCELLED";
                return Answer(p);
            }));
            Program.Map("POST", "send_fiskal_data_without_bearer", r => Found(r, p =>
            {
                p.FiscalUrl = (string)r.Json["fiscal_url"];
                return Answer(p);
            }));
        }

        static Reply Answer(Payment p) => new Reply(new { error_code = 0, error_message = (string)null, payment_id = p.Id, payment_status = p.Status, client_phone_number = "998900000002" });

        static Reply Found(Request r, System.Func<Payment, Reply> answer)
        {
            var payment = payments.FirstOrDefault(p => p.Id == (string)r.Json["payment_id"]);
            return payment == null ? new Reply(new { error_code = 1004, error_message = "Платеж не найден" }) : answer(payment);
        }
    }
}
