// Stands in for the pharmacy chain's back office: register/pharmacy, User/UserCustomerCreditLimit, api/MoveOut, api/recapture, SalesManager/GetMotivationIndicators, api/Loyalties/TotalBonus, MarkedProduct/CheckCodes.
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ServiceStandIns
{
    static class BackOffice
    {
        /// <summary>
        /// The pharmacy's own tax number: marking codes it owns are "my" codes, others foreign.
        /// </summary>
        const string OwnInn = "305123456";
        /// <summary>
        /// Every customer may owe up to this much; the back office learns of no debts, so each balance is 0.
        /// </summary>
        const decimal CreditLimit = 5000000m;

        static readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
        static readonly Dictionary<Guid, JToken> moveOuts = new Dictionary<Guid, JToken>();

        /// <summary>
        /// Marking codes in circulation: GTIN and serial of the code, its owner and state.
        /// </summary>
        static readonly List<(string Gtin, string Serial, string Inn, string Owner, string Status)> codes = new List<(string, string, string, string, string)>
        {
            ("04780000000017", "5XqK9aB2c", OwnInn, "Аптека (стенд)", "INTRODUCED"),
            ("04780000000024", "7RtW3eD8f", OwnInn, "Аптека (стенд)", "INTRODUCED"),
            ("04780000000031", "2MnP6gH4j", "307654321", "Дистрибьютор (стенд)", "INTRODUCED"),
            ("04780000000048", "9LkJ1sT5v", "307654321", "Дистрибьютор (стенд)", "RETIRED"),
        };

        /// <summary>
        /// Monthly sales plans and facts per branch, from which the indicators are computed.
        /// </summary>
        static readonly List<(string Id, string Branch, decimal Plan, decimal Actual)> plans = new List<(string, string, decimal, decimal)>
        {
            ("1", "Филиал 1", 300000000m, 174000000m),
            ("2", "Филиал 2", 250000000m, 161000000m),
            ("3", "Филиал 3", 180000000m, 83000000m),
        };

        public static void Register()
        {
            Program.Map("POST", "register/pharmacy", r =>
            {
                var body = r.Json;
                string hardwareId = (string)body["hardwareId"], branchId = (string)body["branchId"];
                if (string.IsNullOrEmpty(hardwareId) || string.IsNullOrEmpty(branchId))
                    return new Reply(new { StatusCode = 1, Message = "Не указаны данные регистрации", Errors = new { GeneralErrors = new[] { "Не указан hardwareId или branchId" } } });
                if (!tokens.TryGetValue(hardwareId + "|" + branchId, out var token))
                    tokens[hardwareId + "|" + branchId] = token = Guid.NewGuid().ToString("N");
                return new Reply(new { StatusCode = 0, BranchName = "Филиал " + branchId, Token = token });
            });
            Program.Map("GET", "User/UserCustomerCreditLimit", r => new Reply(new { CreditLimit, Balance = 0m }));
            // Bonuses accrue from purchases the back office is not told of here, so every card holds 0.
            Program.Map("GET", "api/Loyalties/TotalBonus", r => new Reply(new { CreditLimit = 0m, Balance = 0m }));
            Program.Map("POST", "api/MoveOut", r =>
            {
                // A move-out is taken once; sending the same one again gives the first answer.
                var body = r.Json;
                var id = (Guid)body["MoveOutId"];
                if (!moveOuts.TryGetValue(id, out var answer))
                {
                    foreach (JObject item in (JArray)body["Items"])
                    {
                        var quantity = (decimal)item["Quantity"];
                        item["ActualQuantity"] = quantity > 0 ? quantity : 0;
                        item["ErrorMessage"] = quantity > 0 ? null : "Количество должно быть больше нуля";
                    }
                    moveOuts[id] = answer = new JObject { ["MoveOutId"] = id, ["Items"] = body["Items"] };
                }
                return new Reply(answer);
            });
            Program.Map("GET", "api/recapture", r => new Reply(new { isSuccess = true, message = "", data = Guid.NewGuid().ToString("N") }));
            Program.Map("POST", "SalesManager/GetMotivationIndicators", r =>
            {
                var month = (DateTime)r.Json["toMonth"];
                var days = DateTime.DaysInMonth(month.Year, month.Month);
                // Past months are complete; in the current one the fact so far covers the days gone.
                var daysGone = month.Year == DateTime.Today.Year && month.Month == DateTime.Today.Month ? DateTime.Today.Day : days;
                var rows = plans.Select(p => new { p, done = p.Actual * daysGone / days / p.Plan * 100 }).OrderByDescending(x => x.done).ToList();
                return new Reply(new
                {
                    items = rows.Select((x, i) => new
                    {
                        branchId = x.p.Id, branch = x.p.Branch, planSalesAmount = x.p.Plan, actualSalesAmount = Math.Round(x.p.Actual * daysGone / days),
                        actualImplementationPercentage = Math.Round(x.done, 2), dailySalesAmount = Math.Round(x.p.Plan / days),
                        forecastPercentage = Math.Round(x.done * days / daysGone, 2), ratingBranch = 1, ratingCompany = i + 1
                    })
                });
            });
            Program.Map("POST", "MarkedProduct/CheckCodes", r =>
            {
                var body = r.Json;
                var group = (int)body["productGroupId"];
                var found = ((JArray)body["codes"]).Select(c => (string)c).Select(c => (code: c, m: Regex.Match(c ?? "", @"^01(\d{14})21([^\x1d]+)"))).ToList();
                var known = found.Where(x => x.m.Success).Select(x => (x.code, entry: codes.FirstOrDefault(e => e.Gtin == x.m.Groups[1].Value && x.m.Groups[2].Value.StartsWith(e.Serial)))).ToList();
                object Info((string code, (string Gtin, string Serial, string Inn, string Owner, string Status) entry) x) => new
                {
                    RequestedCis = x.code, OwnerInn = x.entry.Inn, OwnerName = x.entry.Owner, Status = x.entry.Status, PackageType = "UNIT",
                    ProductGroupId = group, ProductGroup = "pharma", Gtin = x.entry.Gtin, ProductionSerialNumber = x.entry.Serial
                };
                return new Reply(new
                {
                    myCodes = known.Where(x => x.entry.Inn == OwnInn).Select(Info),
                    foreignCodes = known.Where(x => x.entry.Inn != null && x.entry.Inn != OwnInn).Select(Info),
                    errorCodes = found.Where(x => !x.m.Success).Select(x => new { x.code, message = "Неверный формат кода маркировки" })
                        .Concat(known.Where(x => x.entry.Inn == null).Select(x => new { x.code, message = "Код маркировки не найден" }))
                });
            });
        }
    }
}
