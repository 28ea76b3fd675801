// Stands in for the UDS loyalty service: customers/find?code= (customer by the code shown in the customer's app) and operations (purchase with points).
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ServiceStandIns
{
    static class Uds
    {
        class Member
        {
            public long Id;
            public string Code, Uid, Name, Phone;
            public decimal Points, CashbackRate;
        }

        static readonly List<Member> members = new List<Member>
        {
            new Member { Id = 5001, Code = "482913", Uid = "b3f0c1d2-0001", Name = "Алиев Акмал", Phone = "+998900000011", Points = 25000m, CashbackRate = 5m },
            new Member { Id = 5002, Code = "730564", Uid = "b3f0c1d2-0002", Name = "Каримова Дилноза", Phone = "+998900000022", Points = 0m, CashbackRate = 3m },
        };

        static readonly Dictionary<string, JObject> operations = new Dictionary<string, JObject>();

        public static void Register()
        {
            Program.Map("GET", "customers/find", r =>
            {
                var m = members.FirstOrDefault(x => x.Code == r.Query["code"]);
                if (m == null) return new Reply(new { errorCode = "notFound", message = "Клиент с таким кодом не найден" }, 404);
                decimal.TryParse(r.Query["total"], out var total);
                var maxPoints = Math.Min(m.Points, total);
                return new Reply(new
                {
                    user = new { uid = m.Uid, displayName = m.Name, phone = m.Phone, participant = new { id = m.Id, points = m.Points, cashbackRate = m.CashbackRate, discountRate = 0m } },
                    code = m.Code, type = "CODE",
                    purchase = new { maxPoints = (int)maxPoints, total = (int)total, points = 0, cash = (int)total, cashBack = (int)(total * m.CashbackRate / 100) }
                });
            });
            Program.Map("POST", "operations", r =>
            {
                // A repeated nonce is the same purchase sent again and gets the first answer.
                var body = (JObject)r.Json;
                var nonce = (string)body["nonce"];
                if (nonce != null && operations.TryGetValue(nonce, out var done)) return new Reply(done);
                var m = members.FirstOrDefault(x => x.Code == (string)body["code"] || x.Uid == (string)body["participant"]?["uid"] || x.Phone == (string)body["participant"]?["phone"]);
                if (m == null) return new Reply(new { errorCode = "notFound", message = "Клиент не найден" }, 404);
                var receipt = body["receipt"];
                decimal total = (decimal)receipt["total"], cash = (decimal)receipt["cash"], points = (decimal?)receipt["points"] ?? 0;
                if (points > m.Points) return new Reply(new { errorCode = "insufficientPoints", message = "Недостаточно баллов" }, 400);
                if (cash + points != total) return new Reply(new { errorCode = "invalidReceipt", message = "Сумма оплаты не равна сумме чека" }, 400);
                m.Points += Math.Round(cash * m.CashbackRate / 100, 2) - points;
                var answer = JObject.FromObject(new
                {
                    id = 900000 + operations.Count + 1, dateCreated = DateTime.Now, action = "PURCHASE", state = "NORMAL",
                    customer = new { id = m.Id, uid = m.Uid, displayName = m.Name }, cashier = body["cashier"],
                    points = -points, cash, total
                });
                operations[nonce ?? Guid.NewGuid().ToString()] = answer;
                return new Reply(answer);
            });
        }
    }
}
