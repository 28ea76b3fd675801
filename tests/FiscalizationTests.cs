using System;
using System.IO;
using System.Linq;
using BelriRa.MELDEVIOFiscalization;
using BelriRa.MELDEVIOFiscalization.MELDEVIODirect;
using BelriRa.MELDEVIOFiscalization.TSFiscal;
using BelriRa.Views.CancelView;
using BelriRa.Views.SaleView;
using BelriRa.Views.VirtualPOS;
using LanvoLix;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Documents.Sales;
using LanvoLix.Models.Settings;
using MELDEVIO.CashApp.Logics.Managers;
using Xunit;

namespace BelriRa.Tests
{
    [Collection("Database")]
    public class FiscalizationTests
    {
        // A closed receipt of two packs, or its return (ParentId, negative lines as SaleReturnViewModel keeps them), paid in cash as
        // SalePaymentViewModel.ConfirmPayment and CancelSalePaymentViewModel.CompleteCancellation record it.
        static Guid Receipt(Guid? parentId, out decimal amount)
        {
            using (var db = new QuameniaKassaContext())
            {
                var batch = db.Batchs.OrderBy(b => b.SalePrice).First();
                var product = db.Products.First(p => p.Id == batch.ProductId);
                var user = AppStateManager.User = db.Users.First();
                product.MeldevioPackageCode = 1; // the fiscal codes the back office gives with a product
                product.MXIK = "06001001001000000";
                var quantity = parentId == null ? 2 : -2;
                amount = quantity * batch.SalePrice;
                var sale = new Sale { Id = Guid.NewGuid(), ParentId = parentId, Number = (db.Sales.Max(s => (int?)s.Number) ?? 0) + 1, Date = DateTime.Now, SaleState = SaleState.Close, ItemsCount = 1,
                    SaleType = parentId == null ? SaleType.RetailSale : SaleType.ReturnFromCustomer, SaleAmount = amount, VATAmount = VatCalculator.GetVatAmount(amount, 12), UserId = user.Id, CreatedBy = user.Name, UpdatedBy = user.Name };
                db.Sales.Add(sale);
                db.SaleItems.Add(new SaleItem { Id = Guid.NewGuid(), SaleId = sale.Id, BatchId = batch.Id, ProductId = product.Id, ProductName = product.Name, UnitId = product.UnitId, Quantity = quantity, PieceCount = product.PieceCount,
                    SalePrice = batch.SalePrice, SoldPrice = batch.SalePrice, VAT = 12, SaleAmount = amount, SoldAmount = amount, VATAmount = sale.VATAmount });
                db.SalePayments.Add(new SalePayment { Id = Guid.NewGuid(), SaleId = sale.Id, PaymentTypeId = (int)PaymentTypeEnum.Naqt, Amount = amount });
                db.SaveChanges();
                return sale.Id;
            }
        }

        static FiscalReceipInfo Info(Guid saleId, FiscalizationResult r, FiscalizationManagerFactory factory) => new FiscalReceipInfo { SaleId = saleId, DateTime = r.DateTime, FiscalSign = r.FiscalSign,
            QrCodeURL = r.QRCodeURL, ReceiptSeq = r.ReceiptSeq, TerminalId = r.TerminalID, FiscalizationAppType = factory.Settings.FiscalizationAppType, ZReportNumber = r.ZReportNumber, AppSerialNumber = r.AppSerialNumber };

        // PaymentForm fiscalizes the paid sale and stores its receipt through SalePaymentViewModel; the return is fiscalized
        // against the sale's stored receipt and stored through CancelSalePaymentViewModel. Gives the sale's amount.
        static decimal SaleAndReturn(FiscalizationManagerFactory factory, IFiscalizationManager manager)
        {
            var saleId = Receipt(null, out var amount);
            var sale = manager.SendReceiptToMELDEVIO(saleId);
            var payment = new SalePaymentViewModel(null, PaymentTypeEnum.Naqt);
            payment.Load(saleId);
            payment.AddFiscalReceiptInfo(Info(saleId, sale, factory));

            var returnId = Receipt(saleId, out _);
            var refund = manager.SendRefoundToMELDEVIO(returnId);
            new CancelSalePaymentViewModel(null, PaymentTypeEnum.Uzcard).SaveFiscalReceiptInfo(Info(returnId, refund, factory));
            using (var db = new QuameniaKassaContext())
            {
                var stored = db.FiscalReceipInfos.Where(f => f.SaleId == saleId || f.SaleId == returnId).ToDictionary(f => f.SaleId);
                Assert.Equal((sale.ReceiptSeq, sale.FiscalSign, factory.Settings.FiscalizationAppType), (stored[saleId].ReceiptSeq, stored[saleId].FiscalSign, stored[saleId].FiscalizationAppType));
                Assert.Equal((refund.ReceiptSeq, refund.FiscalSign, refund.QRCodeURL), (stored[returnId].ReceiptSeq, stored[returnId].FiscalSign, stored[returnId].QrCodeURL));
                Assert.Equal(long.Parse(sale.ReceiptSeq) + 1, long.Parse(refund.ReceiptSeq));
                Assert.False(string.IsNullOrEmpty(refund.FiscalSign));
            }
            return amount;
        }

        // Settings files are kept in the working folder; each test has its own.
        static void InNewFolder(Action test)
        {
            var cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "belrira-" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                test();
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }

        // The Z-report screen's view model opens the shift, the manager fiscalizes a sale and its return, the screen closes
        // the shift and then shows both.
        static void FiscalizesSaleAndReturn_AndTheClosedShiftHoldsBoth(FiscalizationManagerFactory factory, IFiscalizationManager manager)
        {
            var zReport = new VirtualPosZReportViewModel(null);
            zReport.Open();
            var amount = SaleAndReturn(factory, manager);
            zReport.Close();

            zReport.Load();
            Assert.False(string.IsNullOrEmpty(zReport.Model.closeTime));
            Assert.Equal((1L, 1L, (long)(amount * 100), (long)(amount * 100)), (zReport.Model.totalSaleCount, zReport.Model.totalRefundCount, zReport.Model.totalSaleCash, zReport.Model.totalRefundCash));
        }

        // The manager FiscalizationManagerFactory gives for E-POS (the module on this machine).
        [Fact]
        public void EPos_FiscalizesSaleAndReturn() => InNewFolder(() =>
        {
            try
            {
                FiscalizationManagerSettingsService.Save(new VirtualPOSManagerFactorySettings { IsEnable = true, FiscalizationAppType = FiscalizationAppType.EPOS });
                new EPosSettingsViewModel { Settings = new EPosSettingsModel { IsEnabled = true, APIAddress = "http://127.0.0.1:8347", Token = "t", INN = "301234567", СompanyAddress = "Ташкент", СompanyName = "Аптека №1", PaperSize = 58 } }.Save();
                var factory = new FiscalizationManagerFactory();
                FiscalizesSaleAndReturn_AndTheClosedShiftHoldsBoth(factory, Assert.IsType<EPosManager2>(factory.GetManager()));
            }
            finally
            {
                EPosManager2.ResetSettings();
            }
        });

        // The fiscal module's JSON-RPC manager (TSPOS without protocol 4, as the factory chooses it).
        [Fact]
        public void FiscalModule_FiscalizesSaleAndReturn() => InNewFolder(() =>
        {
            FiscalizationManagerSettingsService.Save(new VirtualPOSManagerFactorySettings { IsEnable = true, FiscalizationAppType = FiscalizationAppType.TSPOS });
            new TSFiscalDriveAPISettingsViewModel(null) { Model = new TSFiscalDriveAPISettingsModel { IsActive = true, AIPAddress = StandIns.Address.TrimEnd('/'), IsV4Protocol = false } }.Save();
            var factory = new FiscalizationManagerFactory();
            FiscalizesSaleAndReturn_AndTheClosedShiftHoldsBoth(factory, Assert.IsType<FiscalizationManager>(factory.GetManager()));
        });

        // Half a pack of ten goes to the fiscal module as half a unit, with the price of its five pieces.
        [Fact]
        public void FiscalModule_SendsAPartPackWithItsFraction() => InNewFolder(() =>
        {
            new TSFiscalDriveAPISettingsViewModel(null) { Model = new TSFiscalDriveAPISettingsModel { IsActive = true, AIPAddress = StandIns.Address.TrimEnd('/') } }.Save(); // its first manager fixes the address for all
            var item = new FiscalizationManager().GetSaleItemDTO(0.5m, new SaleItemModel { ProductName = "Парацетамол", PiecesCount = 10, SalePrice = 12000, SoldPrice = 12000, VAT = 12 }, "");
            Assert.Equal((0.5m, 6000m), (item.Amount, item.Price));
        });

        // The fiscal module's address, entered in its settings window (switched on, so its parameters open) and saved,
        // is what its manager reads.
        [Fact]
        public void FiscalModuleSettings_SaveTheEnteredAddress() => InNewFolder(() =>
        {
            new TSFiscalDriveAPISettingsViewModel(null) { Model = new TSFiscalDriveAPISettingsModel { IsActive = true } }.Save();
            using (var form = new TSFiscalDriveAPISettingForm())
            {
                form.Show();
                var url = Field<DevExpress.XtraEditors.TextEdit>(form, "editUrl");
                url.Focus();
                url.EditValue = "http://127.0.0.1:8085";
                var save = Field<DevExpress.XtraEditors.SimpleButton>(form, "btnSave");
                save.Focus(); // the address is taken when the box is left, as the cashier's click on Сохранить leaves it
                save.PerformClick();
            }
            var saved = TSFiscalDriveAPISettingsViewModel.LoadSettings();
            Assert.Equal((true, "http://127.0.0.1:8085"), (saved.IsActive, saved.AIPAddress));
        });

        static T Field<T>(object form, string name) => (T)form.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);

        // The fiscal drive's manager (TSPOS with protocol 4, as the factory chooses it), against the fiscal drive stand-in.
        [Fact]
        public void FiscalDrive_FiscalizesSaleAndReturn() => InNewFolder(() =>
        {
            FiscalizationManagerSettingsService.Save(new VirtualPOSManagerFactorySettings { IsEnable = true, FiscalizationAppType = FiscalizationAppType.TSPOS });
            new TSFiscalDriveAPISettingsViewModel(null) { Model = new TSFiscalDriveAPISettingsModel { IsActive = true, AIPAddress = StandIns.Address, IsV4Protocol = true } }.Save();
            TSFiscalManager.ResetSettings();
            var factory = new FiscalizationManagerFactory();
            FiscalizesSaleAndReturn_AndTheClosedShiftHoldsBoth(factory, Assert.IsType<TSFiscalManager>(factory.GetManager()));
        });
    }
}
