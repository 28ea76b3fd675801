using System;
using System.Collections.Generic;
using MELDEVIO.CashApp.Logics.Managers;
using MELDEVIO.CashApp.Logics.Models;
using Xunit;

namespace BelriRa.Tests
{
    public class FiscalModuleShiftTests
    {
        static ReceiptDTO Receipt(DateTime time, decimal sign) => new ReceiptDTO
        {
            Time = time,
            ReceivedCash = 30m * sign,
            ReceivedCard = 20m * sign,
            Items = new List<DocumentCheckItemDTO>
            {
                new DocumentCheckItemDTO { Name = "Парацетамол", Amount = sign, Price = 50m * sign, VAT = 5.36m * sign, VATPercent = 12, SPIC = "06001001001000000", PackageCode = "1" }
            }
        };

        // A receipt is refused while no shift is open; a sale and its return made in a shift, the
        // return naming the sale by the fiscal data the sale got, are the closed shift's totals.
        [Fact]
        public void SaleAndReturn_AreTheTotalsOfTheClosedShift()
        {
            var url = StandIns.Address + "api/v1/json-rpc";
            var shifts = new MELDEVIOShiftManager(url);
            var checks = new MELDEVIOCheckManager(url);
            var time = DateTime.Now;

            var refused = Assert.Throws<Exception>(() => checks.SendCheck(Receipt(time, 1)));
            Assert.Contains("ERROR_ZREPORT_IS_NOT_OPEN - Z-report не открыт", refused.Message);

            shifts.OpenShift(time);
            var sale = checks.SendCheck(Receipt(time, 1)).Result;
            var refund = checks.ReturnCheck(Receipt(time, -1), sale.TerminalID, sale.DateTime, sale.ReceiptSeq, sale.FiscalSign).Result;
            shifts.CloseShift(time);

            var z = shifts.GetShiftInfoByNumber(shifts.GetCurrentShiftInfo().Result.Number - 1).Result;
            Assert.Equal(time.ToString("yyyy-MM-dd HH:mm:ss"), z.CloseTimeString);
            Assert.Equal(new long[] { 3000, 2000, 536, 1 }, new[] { z.TotalSaleCash, z.TotalSaleCard, z.TotalSaleVAT, z.TotalSaleCount });
            Assert.Equal(new long[] { 3000, 2000, 536, 1 }, new[] { z.TotalRefundCash, z.TotalRefundCard, z.TotalRefundVAT, z.TotalRefundCount });
            Assert.Equal(new[] { sale.ReceiptSeq, refund.ReceiptSeq }, new[] { z.FirstReceiptSeq, z.LastReceiptSeq });
        }
    }
}
