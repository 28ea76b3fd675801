// Stands in for the DMED prescription service: POST prescription/check?id=, PUT prescription/issue?id=, GET dmed/doctor/prescription/find/{number}.
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ServiceStandIns
{
    static class Dmed
    {
        class Prescription
        {
            public int Id, Remaining;
            public string Number, SafeCode, Pinfl, Medication, Atc, Status = "ACTIVE";
        }

        /// <summary>
        /// The prescriptions the service knows; each is issued until its amount is used up, then
        /// refused.
        /// </summary>
        static readonly List<Prescription> prescriptions = new List<Prescription>
        {
            new Prescription { Id = 101, Number = "RX-000101", SafeCode = "4821", Pinfl = "30101900000011", Medication = "Paracetamol 500 mg", Atc = "N02BE01", Remaining = 20 },
            new Prescription { Id = 102, Number = "RX-000102", SafeCode = "7350", Pinfl = "30101900000011", Medication = "Amoxicillin 250 mg", Atc = "J01CA04", Remaining = 10 },
            new Prescription { Id = 103, Number = "RX-000103", SafeCode = "1964", Pinfl = "30202850000022", Medication = "Metformin 850 mg", Atc = "A10BA02", Remaining = 60 },
        };

        public static void Register()
        {
            Program.Map("POST", "prescription/check", r => Check(r, (p, amount) => new Reply(new { message = "Рецепт может быть выдан" })));
            Program.Map("PUT", "prescription/issue", r => Check(r, (p, amount) =>
            {
                p.Remaining -= amount;
                if (p.Remaining == 0) p.Status = "FINISHED";
                return new Reply(new { message = "Рецепт выдан" });
            }));
            Program.Map("GET", "dmed/doctor/prescription/find/(?<no>[^/]+)", r =>
            {
                var no = r.Match.Groups["no"].Value;
                var status = r.Query["status"];
                return new Reply(new
                {
                    data = prescriptions.Where(p => (p.Number == no || p.Pinfl == no) && (string.IsNullOrEmpty(status) || p.Status == status)).Select(p => new
                    {
                        id = p.Id, number = p.Number, safe_code = p.SafeCode, status = p.Status, type = "standard",
                        expiration_date = DateTime.Today.AddMonths(1), price = "0", created_at = DateTime.Today.AddDays(-3),
                        drug_appointment = new
                        {
                            id = p.Id, total_amount = p.Remaining, remaining_count = p.Remaining,
                            medication = new[] { new { id = p.Id, title = p.Medication, title_en = p.Medication, number = p.Number } },
                            atcs = new[] { new { code = p.Atc } }
                        }
                    })
                });
            });
        }

        /// <summary>
        /// Refuses an unknown prescription (404), one already issued, a drug amount above what is
        /// left, or a request naming no drug.
        /// </summary>
        static Reply Check(Request r, Func<Prescription, int, Reply> accept)
        {
            var p = prescriptions.FirstOrDefault(x => x.Id.ToString() == r.Query["id"]);
            if (p == null) return new Reply(new { message = "Рецепт не найден" }, 404);
            var body = (JObject)r.Json;
            var amount = (int?)body["drug_amount"] ?? 0;
            if (p.Status != "ACTIVE") return new Reply(new { message = "Рецепт уже выдан" }, 422);
            if (amount <= 0 || amount > p.Remaining) return new Reply(new { message = $"Количество {amount} больше остатка по рецепту {p.Remaining}" }, 422);
            if (body["uzpharminfo_id"] == null && body["marking_code"] == null && (body["gtin"] == null || body["serial_number"] == null))
                return new Reply(new { message = "Не указан препарат" }, 422);
            return accept(p, amount);
        }
    }
}
