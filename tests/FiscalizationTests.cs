using System;
using System.IO;
using System.Linq;
using BelriRa.MELDEVIOFiscalization;
using BelriRa.Views.SaleView;
using BelriRa.Views.VirtualPOS;
using LanvoLix;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Documents.Sales;
using LanvoLix.Models.Settings;
using Xunit;

namespace BelriRa.Tests
{
    [Collection("Database")]
    public class FiscalizationTests
    {
        // PaymentForm after the payment: the manager FiscalizationManagerFactory gives (E-POS, the module on this machine)
        // fiscalizes the paid sale, and the receipt is stored through SalePaymentViewModel.
        [Fact]
        public void FactoryManager_FiscalizesPaidSale_AndReceiptIsStored()
        {
            Guid saleId;
            using (var db = new QuameniaKassaContext())
            {
                var batch = db.Batchs.OrderBy(b => b.SalePrice).First();
                var product = db.Products.First(p => p.Id == batch.ProductId);
                var user = AppStateManager.User = db.Users.First();
                product.MeldevioPackageCode = 1;
                var sale = new Sale { Id = saleId = Guid.NewGuid(), Number = db.Sales.Count() + 1, Date = DateTime.Now, SaleState = SaleState.Close, SaleType = SaleType.RetailSale, ItemsCount = 1,
                    SaleAmount = 2 * batch.SalePrice, VATAmount = VatCalculator.GetVatAmount(2 * batch.SalePrice, 12), UserId = user.Id, CreatedBy = user.Name, UpdatedBy = user.Name };
                db.Sales.Add(sale);
                db.SaleItems.Add(new SaleItem { Id = Guid.NewGuid(), SaleId = sale.Id, BatchId = batch.Id, ProductId = product.Id, ProductName = product.Name, UnitId = product.UnitId, Quantity = 2, PieceCount = product.PieceCount,
                    SalePrice = batch.SalePrice, SoldPrice = batch.SalePrice, VAT = 12, SaleAmount = sale.SaleAmount, SoldAmount = sale.SaleAmount, VATAmount = sale.VATAmount });
                // paid in cash as SalePaymentViewModel.ConfirmPayment records it (ConfirmPayment itself stamps the server time, a hidden string)
                db.SalePayments.Add(new SalePayment { Id = Guid.NewGuid(), SaleId = sale.Id, PaymentTypeId = (int)PaymentTypeEnum.Naqt, Amount = sale.SaleAmount });
                db.SaveChanges();
            }
            var cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "belrira-" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                FiscalizationManagerSettingsService.Save(new VirtualPOSManagerFactorySettings { IsEnable = true, FiscalizationAppType = FiscalizationAppType.EPOS });
                new EPosSettingsViewModel { Settings = new EPosSettingsModel { IsEnabled = true, APIAddress = "http://127.0.0.1:8347", Token = "t", INN = "301234567", СompanyAddress = "Ташкент", СompanyName = "Аптека №1", PaperSize = 58 } }.Save();
                var factory = new FiscalizationManagerFactory();
                var manager = Assert.IsType<EPosManager2>(factory.GetManager());
                manager.OpenShift();
                var result = manager.SendReceiptToMELDEVIO(saleId);

                var payment = new SalePaymentViewModel(null, PaymentTypeEnum.Naqt);
                payment.Load(saleId);
                payment.AddFiscalReceiptInfo(new FiscalReceipInfo { SaleId = saleId, DateTime = result.DateTime, FiscalSign = result.FiscalSign, QrCodeURL = result.QRCodeURL, ReceiptSeq = result.ReceiptSeq,
                    TerminalId = result.TerminalID, FiscalizationAppType = factory.Settings.FiscalizationAppType, ZReportNumber = result.ZReportNumber, AppSerialNumber = result.AppSerialNumber });
                using (var db = new QuameniaKassaContext())
                {
                    var stored = db.FiscalReceipInfos.Single(f => f.SaleId == saleId);
                    Assert.False(string.IsNullOrEmpty(stored.FiscalSign));
                    Assert.Equal(result.ReceiptSeq, stored.ReceiptSeq);
                    Assert.Equal(FiscalizationAppType.EPOS, stored.FiscalizationAppType);
                }
            }
            finally
            {
                EPosManager2.ResetSettings();
                Environment.CurrentDirectory = cwd;
            }
        }
    }
}
