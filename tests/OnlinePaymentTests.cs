using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelriRa.OnlinePayment;
using BelriRa.OnlinePayment.Xazna;
using BelriRa.ViewModel;
using BelriRa.Views.SaleView;
using ClickLibrary.Services;
using LanvoLix;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Documents.Sales;
using LanvoLix.Models.Settings;
using Pharmacy.POS.Win.View.Cheque.OnlinePayment;
using Xunit;

namespace BelriRa.Tests
{
    [Collection("Database")]
    public class OnlinePaymentTests
    {
        // PaymentForm's online payment: the manager OnlinePaymentFactory gives for Click takes the buyer's one-time code in its
        // dialog and charges the card part; SalePaymentViewModel stores the payment's id and provider on the sale's Click payment.
        [Fact]
        public void Click_PaysTheSale_AndThePaymentIsStored()
        {
            var sale = new Sale { Id = Guid.NewGuid(), Date = DateTime.Now, SaleState = SaleState.Close, SaleType = SaleType.RetailSale, SaleAmount = 15000m, CreatedBy = "test", UpdatedBy = "test" };
            using (var db = new QuameniaKassaContext())
            {
                sale.Number = (db.Sales.Max(s => (int?)s.Number) ?? 0) + 1;
                var batch = db.Batchs.First();
                db.Sales.Add(sale);
                db.SaleItems.Add(new SaleItem { Id = Guid.NewGuid(), SaleId = sale.Id, BatchId = batch.Id, ProductId = batch.ProductId, ProductName = "Товар", Quantity = 1, PieceCount = 1,
                    SalePrice = sale.SaleAmount, SoldPrice = sale.SaleAmount, SaleAmount = sale.SaleAmount, SoldAmount = sale.SaleAmount });
                // the card part as SalePaymentViewModel.ConfirmPayment records it (ConfirmPayment itself stamps the server time, a hidden string)
                db.SalePayments.Add(new SalePayment { Id = Guid.NewGuid(), SaleId = sale.Id, PaymentTypeId = (int)PaymentTypeEnum.Click, Amount = sale.SaleAmount });
                db.SaveChanges();
            }
            var cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "belrira-" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                HeaderManager.BaseAddress = new Uri(StandIns.Address);
                new ClickSettingViewModel { Settings = new ClickMerchantUserClientSettingModel { IsActive = true, merchant_id = "18080", merchant_user_id = "7", secret_key = "secret", service_id = 25 } }.Save();
                var manager = Assert.IsType<ClickOnlinePaymentManager>(OnlinePaymentFactory.Create(PaymentTypeEnum.Click));

                // the cashier scans the buyer's code into the payment dialog and presses OK
                var cashier = new Timer { Interval = 50 };
                cashier.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<PaymentProccessForm>().FirstOrDefault();
                    if (dialog == null) return;
                    cashier.Stop();
                    Controls(dialog).OfType<DevExpress.XtraEditors.TextEdit>().Single().Text = "880000000000000001";
                    dialog.AcceptButton.PerformClick();
                };
                cashier.Start();
                var result = manager.Payment(0m, sale.SaleAmount);

                var payment = new SalePaymentViewModel(null, PaymentTypeEnum.Click);
                payment.Load(sale.Id);
                payment.SaveOnlinePayment(result);
                using (var db = new QuameniaKassaContext())
                {
                    var stored = db.SalePayments.Single(p => p.SaleId == sale.Id);
                    Assert.False(string.IsNullOrEmpty(result.PaymentId));
                    Assert.Equal((result.PaymentId, result.PayerPhone, (QRPaymentProviderTypeEnum?)QRPaymentProviderTypeEnum.Click), (stored.QRPaymentID, stored.PhoneNumber, stored.QRPaymentProvider));
                }

                // PaymentForm cancels it on its UI thread, whose context the awaits inside must not wait for; an empty note is success
                string note = null;
                var form = new System.Threading.Thread(() =>
                {
                    System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    note = manager.Cancel(result.PaymentId);
                }) { IsBackground = true };
                form.Start();
                Assert.True(form.Join(10000));
                Assert.Equal("", note);
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }

        // The Xazna settings (the login window's settings): the window shows the saved API key, and the key typed over it and
        // saved with Сохранить is in the settings file; the window closes with no error.
        [Fact]
        public void XaznaSettings_ShowTheSavedKey_AndSaveTheTypedOne()
        {
            var cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "belrira-" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                var saved = new XaznaSettingsViewModel(null);
                saved.Settings.secretKey = "key-0";
                saved.SaveSettings();
                using (var form = new XaznaSettingsForm())
                {
                    object shown = null;
                    var errors = SellingTests.Answer(() =>
                    {
                        form.Show();
                        var key = Controls(form).OfType<DevExpress.XtraEditors.TextEdit>().Single(e => e.Name == "apiKeyTextEdit");
                        shown = key.EditValue;
                        key.EditValue = "key-1";
                        key.DoValidate(); // as the cashier leaves the box
                        Controls(form).OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Text == "Сохранить").PerformClick();
                    }, f => DialogResult.OK);
                    Assert.Empty(errors);
                    Assert.Equal(("key-0", DialogResult.OK), (shown, form.DialogResult));
                }
                saved.LoadSettings();
                Assert.Equal("key-1", saved.Settings.secretKey);
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }

        internal static System.Collections.Generic.IEnumerable<Control> Controls(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
    }
}
