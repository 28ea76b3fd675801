using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelriRa.Managers.Settings.Models;
using BelriRa.Views;
using BelriRa.Views.DMED;
using BelriRa.Views.RestView;
using BelriRa.Views.DocumentView.SaleView;
using BelriRa.Views.SaleView;
using LanvoLix;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Settings;
using Xunit;

namespace BelriRa.Tests
{
    // Selling through the sale window as the main window's keys, the cashier's clicks and the close prompts reach it.
    // Each dialog a job opens is answered as the cashier would (see Answer). Needs a display.
    [Collection("Database")]
    public class SellingTests : IDisposable
    {
        // F9, F10 and F11: cash through the Humo payment form, then the Humo and the Uzcard card.
        [Fact]
        public void PaymentKeys_OpenThePaymentFormOfTheirWay()
        {
            using (var sale = NewSale())
            {
                var byCard = typeof(PaymentForm).GetField("_isOpenCustomerInfoForm", BindingFlags.NonPublic | BindingFlags.Instance);
                var opened = Answer(() => { sale.PaymentByCash(); sale.PayByCard(PaymentTypeEnum.Humo); sale.PayByCard(PaymentTypeEnum.Uzcard); }, f => DialogResult.Cancel)
                    .OfType<PaymentForm>().Select(f => (f.PaymentType, (bool)byCard.GetValue(f)));
                Assert.Equal(new[] { (PaymentTypeEnum.Humo, false), (PaymentTypeEnum.Humo, true), (PaymentTypeEnum.Uzcard, true) }, opened);
            }
        }

        // F2: the DMED prescription search opens with its prescription code dialog.
        [Fact]
        public void F2_OpensTheDmedPrescriptionSearch()
        {
            AppSettingsManager.Manager.Save(SettingsNameEnum.DMED, new DMEDModel { Enable = true, PharmacyId = 7, TOKEN = "token", ApiUrl = StandIns.Address + "v1.1/" });
            using (var sale = NewSale())
            {
                sale.Show();
                Assert.Contains(Answer(sale.ShowDMEDReceiptInputForm, f => DialogResult.Cancel), f => f is PrescriptionQrCodeScanForm);
            }
        }

        // F2's prescription, ticked and taken into the sale, goes with the line added next: checked at DMED, the line's
        // prescription is stored for the payment to issue it.
        [Fact]
        public void Prescription_GoesWithTheLineAddedNext()
        {
            AppSettingsManager.Manager.Save(SettingsNameEnum.DMED, new DMEDModel { Enable = true, PharmacyId = 7, TOKEN = "token", ApiUrl = StandIns.Address + "v1.1/" });
            DmedApiClient.ResetInstance();
            var search = new BelriRa.FormPrescription.Helpers.DrugViewModel();
            search.Load("ACTIVE", "30101900000011", false);
            var cwd = Environment.CurrentDirectory; // the DMED client writes its request log under the working folder
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "belrira-dmed-" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                using (var sale = NewSale())
                {
                    sale.Show();
                    sale.SetPrescription(search.Items.Where(p => p.Id == 101).ToList());
                    // the line then focused refuses its quantity dialog while a prescription is open (the hidden string 114280)
                    Answer(() => sale.AddOneQuantity(NoShpa(), ""), f => DialogResult.OK);
                    var line = (SaleItemModel)sale.gridView1.GetRow(sale.gridView1.RowCount - 1);
                    using (var db = new QuameniaKassaContext())
                        Assert.Contains(db.DmedPrescriptions.Where(d => d.SaleItemId == line.Id).ToList(), d => d.PrescriptionId == "101");
                }
            }
            finally
            {
                Directory.Delete(Environment.CurrentDirectory, true);
                Environment.CurrentDirectory = cwd;
            }
        }

        // A right click on a sale line opens the line's discount dialog, which shows the line's price and sum; a discount typed
        // per unit lowers the sum.
        [Fact]
        public void LineDiscount_ShowsThePriceAndTheSumLessTheDiscount()
        {
            using (var sale = NewSale())
            {
                sale.Show();
                Application.DoEvents();
                var rows = sale.gridView1.GridControl.Controls.OfType<DataGridView>().Single();
                var mouseDown = typeof(DataGridView).GetMethod("OnCellMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
                var rightClick = new DataGridViewCellMouseEventArgs(1, 0, 1, 1, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0));
                var shown = new List<object>();
                Assert.Contains(Answer(() => mouseDown.Invoke(rows, new object[] { rightClick }), f =>
                {
                    Func<string, DevExpress.XtraEditors.BaseEdit> edit = name => (DevExpress.XtraEditors.BaseEdit)Field(f, name);
                    shown.Add(edit("priceTextEdit").EditValue);
                    edit("formattedDiscountSumCalcEdit").EditValue = 1000m;
                    edit("formattedDiscountSumCalcEdit").DoValidate(); // as the cashier leaves the box
                    shown.Add(edit("totalSumCalcEdit").EditValue);
                    return DialogResult.Cancel;
                }), f => f is SetDiscountForm);
                Assert.Equal(new object[] { 21000m, 20000m }, shown);
            }
        }

        // The add-to-sale dialog: the packs typed into its count are the quantity it adds to the sale.
        [Fact]
        public void AddToSale_TypedPacks_AreTheQuantityAdded()
        {
            using (var view = new AddToSaleDetailView())
            {
                view.LoadInfo(NoShpa());
                view.Show();
                ((DevExpress.XtraEditors.SpinEdit)Field(view, "packageCountEdit")).EditValue = 2m;
                Assert.Equal(2m, view.Quantity);
            }
        }

        // The add-to-sale dialog: a pack count emptied with Backspace is 0 packs, not an error that ends in the exit question.
        [Fact]
        public void AddToSale_EmptiedPackCount_IsZeroPacks()
        {
            using (var view = new AddToSaleDetailView())
            {
                view.LoadInfo(NoShpa());
                view.Show();
                var packs = (DevExpress.XtraEditors.SpinEdit)Field(view, "packageCountEdit");
                packs.EditValue = 2m;
                packs.Controls.OfType<TextBox>().Single().Text = "";
                Assert.Equal(0m, view.Quantity);
            }
        }

        // The add-to-sale dialog's Цена за шт.: a pack of 10 at 12 000 is 1 200 a piece.
        [Fact]
        public void AddToSale_ShowsThePiecePrice()
        {
            using (var db = new QuameniaKassaContext())
            using (var view = new AddToSaleDetailView())
            {
                view.LoadInfo(new BatchRestService(db).Rest.First(r => r.ProductName.StartsWith("Аспирин")).BatchId);
                view.Show();
                Assert.Equal(1200m, ((DevExpress.XtraEditors.TextEdit)Field(view, "piecePriceTextEdit")).EditValue);
            }
        }

        // F9 in the sale lines after a dialog opened from them closed (the cash payment, cancelled) opens the cash payment
        // again through the main window's keys: the closed dialog gives the focus back to the lines.
        [Fact]
        public void F9InTheSaleLines_AfterADialog_OpensTheCashPayment()
        {
            using (var main = MainWindowWithNewSale())
            {
                var sale = (SaleDetailForm)main.ActiveDocumentForm;
                Answer(() => sale.AddOneQuantity(NoShpa(), ""), f => DialogResult.Cancel);
                var lines = sale.gridView1.GridControl.Controls.OfType<DataGridView>().Single();
                lines.Focus();
                Answer(sale.PaymentByCash, f => DialogResult.Cancel);
                Assert.True(lines.Focused);
                var f9 = Message.Create(lines.Handle, 0x100, (IntPtr)Keys.F9, IntPtr.Zero);
                Assert.Contains(Answer(() => lines.WindowTarget.OnMessage(ref f9), f => DialogResult.Cancel), f => f is PaymentForm);
            }
        }

        // With the scanner set up, a barcode whose keys come under 20 ms apart is a scan: its product's add-to-sale dialog
        // opens. F9 typed after a pause is the keyboard's and opens the cash payment.
        [Fact]
        public void ScannedBarcode_OpensItsProduct_AndF9TypedAfterStillWorks()
        {
            using (var main = MainWindowWithNewSale())
            {
                AppConfigManager.Model.BarcodeDeviceName = RawInput_dll.RawInput.ScannerDeviceName;
                var sale = (SaleDetailForm)main.ActiveDocumentForm;
                Answer(() => sale.AddOneQuantity(NoShpa(), ""), f => DialogResult.Cancel);
                var lines = sale.gridView1.GridControl.Controls.OfType<DataGridView>().Single();
                var keys = (IMessageFilter)Field(main, "rawInput");
                void Press(Keys key, char c)
                {
                    foreach (var m in new[] { Message.Create(lines.Handle, 0x100, (IntPtr)key, IntPtr.Zero), Message.Create(lines.Handle, 0x102, (IntPtr)c, IntPtr.Zero) })
                        if (c != 0 || m.Msg == 0x100) { var k = m; if (!keys.PreFilterMessage(ref k)) lines.WindowTarget.OnMessage(ref k); }
                }
                try
                {
                    var scan = Answer(() => { foreach (var c in "4780000000028\r") Press(c == '\r' ? Keys.Return : (Keys)c, c); }, f => DialogResult.Cancel);
                    Assert.Contains(scan, f => f is AddToSaleDetailView d && d.Model.ProductName == "Аспирин 100 мг №20");
                    Thread.Sleep(50);
                    Assert.Contains(Answer(() => Press(Keys.F9, '\0'), f => DialogResult.Cancel), f => f is PaymentForm);
                }
                finally { AppConfigManager.Model.BarcodeDeviceName = ""; }
            }
        }

        // The add-to-sale dialog shows its pack count, no other window of its layout (a group's frame) over it, and its OK button.
        [Fact]
        public void AddToSale_PackCountAndOk_AreInSight()
        {
            using (var view = new AddToSaleDetailView())
            {
                view.LoadInfo(NoShpa());
                view.Show();
                var pack = (Control)Field(view, "packageCountEdit");
                Assert.DoesNotContain(pack.Parent.Controls.Cast<Control>(), c => c != pack && c.Visible && c.Bounds.IntersectsWith(pack.Bounds));
                var ok = (Control)Field(view, "btnOk");
                Assert.True(ok.Parent.ClientRectangle.Contains(ok.Bounds), $"{ok.Bounds} outside {ok.Parent.ClientRectangle}");
            }
        }

        // The sale tab, in the room it gets in a 1280×1024 main window: its lines take the room of the hidden payments
        // group, up to the payments beside them, and the footer below them is in sight.
        [Fact]
        public void SaleLines_TakeTheRoomOfTheHiddenPayments()
        {
            using (var sale = NewSale())
            {
                sale.Show();
                sale.Size = new System.Drawing.Size(1276, 520);
                Assert.InRange(((Control)Field(sale, "gridControlPayments")).Left - sale.gridView1.GridControl.Right, 0, 20);
                var footer = (Control)Field(sale, "panelControlFooter");
                Assert.True(footer.Parent.ClientRectangle.Contains(footer.Bounds), $"{footer.Bounds} outside {footer.Parent.ClientRectangle}");
            }
        }

        // F9's payment form shows the sum to pay: its label is as high as a line of its 25-pt font. «Сдача» shows what the
        // cash given holds over that sum.
        [Fact]
        public void PaymentForm_ShowsTheSumToPayAndTheChange()
        {
            using (var sale = NewSale())
            {
                Label sum = null;
                object change = null;
                Answer(sale.PaymentByCash, f =>
                {
                    if (f is PaymentForm)
                    {
                        sum = (Label)Field(f, "lblAmount");
                        var payment = (SalePaymentViewModel)Field(f, "saleModel");
                        payment.Cash = payment.Amount + 500m;
                        Application.DoEvents();
                        change = ((DevExpress.XtraEditors.BaseEdit)Field(f, "txtAmount")).EditValue;
                    }
                    return DialogResult.Cancel;
                });
                Assert.True(sum.Height >= sum.PreferredHeight, $"{sum.Height} < {sum.PreferredHeight}");
                Assert.Equal(500m, change);
            }
        }

        internal static object Field(object o, string name) => o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        // "Нет" at «Вы хотите закрыть программу?» leaves the main window working: a batch from the stock panel
        // still goes into the open sale.
        [Fact]
        public void CloseAnsweredNo_LeavesTheMainWindowWorking()
        {
            using (var main = MainWindowWithNewSale())
            {
                // Under Mono an exception no handler catches ends in Application.Exit, and so in this question.
                Assert.Contains(Answer(Application.Exit, f => DialogResult.No), f => f.Text == "Вопрос");
                Answer(() => PubSub.InvokeOnChangePrice(new RestModel { BatchId = NoShpa() }), f => DialogResult.Cancel);
                Assert.Equal(1, ((SaleDetailForm)main.ActiveDocumentForm).gridView1.RowCount);
            }
        }

        // A sale tab closed (its question answered Yes), and the next sale opened, raise no error: no NullReferenceException
        // in Mono's MDI window manager, no ArgumentException when the stock panel takes the focus back.
        [Fact]
        public void ClosingASaleTab_RaisesNoError()
        {
            using (var main = MainWindowWithNewSale())
            {
                var errors = new List<Exception>();
                ThreadExceptionEventHandler error = (s, e) => errors.Add(e.Exception);
                Application.ThreadException += error;
                var tab = main.ActiveDocumentForm;
                try { Answer(tab.Close, f => DialogResult.Yes); Answer(NewSaleItem(main).PerformClick, f => DialogResult.OK); }
                finally { Application.ThreadException -= error; }
                Assert.Empty(errors);
                Assert.True(tab.IsDisposed);
            }
        }

        // The sales journal, once a return is made, asks the main window to open the unfinished documents: an unfinished
        // sale and the return open as tabs, the sale already open is not opened a second time, and a second return asks
        // again with no error.
        [Fact]
        public void UnfinishedDocuments_OpenAsTabsWhenAsked()
        {
            var paid = new[] { PaidSale(out _), PaidSale(out _) };
            using (var main = MainWindowWithNewSale())
            using (var unfinished = new SaleDetailForm())
            {
                var open = main.ActiveDocumentForm;
                foreach (var saleId in paid)
                {
                    new SaleSearchViewModel(null).ReturnSale(saleId);
                    Answer(PubSub.LoadNotClosedDocuments, f => DialogResult.OK);
                }
                Assert.Contains(main.MdiChildren, f => f.Text == unfinished.Text);
                Assert.Single(main.MdiChildren, f => f.Text == open.Text);
                Assert.Equal(2, main.MdiChildren.OfType<ReturnDetailForm>().Count());
                // The returns are deleted (the journal's Отменить возврат), so later main windows open none.
                foreach (var saleId in paid)
                    new SaleSearchViewModel(null).CancelReturnSale(saleId);
            }
        }

        // A paid sale returned from the sales journal and paid back from its return tab in cash (F9, the button): the return
        // closes with its negative sum paid in cash, the stock comes back and the journal shows the sale returned.
        [Fact]
        public void Return_PaidBackInCash_ClosesWithTheNegativeSumInCash_AndTheStockBack()
        {
            var (saleId, returnId) = ReturnPaidBack(false, PaymentTypeEnum.Humo, out var rest);
            using (var db = new QuameniaKassaContext())
            {
                Assert.Equal((SaleState.Close, SaleState.Returned), (db.Sales.Find(returnId).SaleState, db.Sales.Find(saleId).SaleState));
                var paid = db.SalePayments.Single(p => p.SaleId == returnId);
                Assert.Equal(((int)PaymentTypeEnum.Naqt, -3 * rest.PriceSales), (paid.PaymentTypeId, paid.Amount));
                Assert.Equal(rest.Quantity, new BatchRestService(db).GetBatchRest(rest.BatchId).Quantity);
            }
        }

        // Paid back by card (F11): the refund is written under the card's type.
        [Fact]
        public void Return_PaidBackByCard_WritesTheCardType()
        {
            var (_, returnId) = ReturnPaidBack(true, PaymentTypeEnum.Uzcard, out var rest);
            using (var db = new QuameniaKassaContext())
            {
                var paid = db.SalePayments.Single(p => p.SaleId == returnId);
                Assert.Equal(((int)PaymentTypeEnum.Uzcard, -3 * rest.PriceSales), (paid.PaymentTypeId, paid.Amount));
            }
        }

        // A sale of three packs of Аспирин paid in cash, as PaymentForm confirms it. Gives the sale and the batch before it.
        static Guid PaidSale(out RestModel rest)
        {
            var sale = SaleTests.ParkedSale(out rest);
            var payment = new SalePaymentViewModel(null, PaymentTypeEnum.Naqt);
            payment.Load(sale.Model.Id);
            payment.Cash = payment.Amount;
            payment.ConfirmPayment();
            return sale.Model.Id;
        }

        // The journal's Возврат on a paid sale, then the return tab's payment form answered with its OK.
        (Guid, Guid) ReturnPaidBack(bool byCard, PaymentTypeEnum card, out RestModel rest)
        {
            var saleId = PaidSale(out rest);
            OpenShift();
            new SaleSearchViewModel(null).ReturnSale(saleId);
            Guid returnId;
            using (var db = new QuameniaKassaContext())
                returnId = db.Sales.Single(s => s.ParentId == saleId).Id;
            // The OK button is clicked as soon as the dialog shows, before Mono lets it take the focus (PerformClick would skip it).
            using (var tab = new ReturnDetailForm(returnId))
                Answer(() => tab.ShowCancelPaymentForm(byCard, card), f =>
                {
                    if (f.AcceptButton is Control ok) typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ok, new object[] { EventArgs.Empty });
                    return DialogResult.OK;
                });
            return (saleId, returnId);
        }

        Shift shift;

        // A new sale (a shift open for it) with one unit of Но-шпа.
        SaleDetailForm NewSale()
        {
            OpenShift();
            var sale = new SaleDetailForm();
            Answer(() => sale.AddOneQuantity(NoShpa(), ""), f => DialogResult.Cancel);
            return sale;
        }

        // Behind the licence check, as Program.Main goes on: the seeded user logs in as the login button does,
        // the configuration and permissions load, the main window opens and its new-sale item opens a sale tab.
        // Earlier tests' unfinished sales are parked, so the window restores none of them over the new sale.
        MainForm MainWindowWithNewSale()
        {
            OpenShift();
            using (var db = new QuameniaKassaContext())
            {
                foreach (var open in db.Sales.Where(s => s.SaleState == SaleState.Open)) open.SaleState = SaleState.Delay;
                db.SaveChanges();
            }
            MainWindowTests.LogInAsProgramDoes();
            MainForm main = null;
            // The services the main window reaches at start are not all there; their error boxes are closed.
            Answer(() =>
            {
                main = new MainForm();
                main.Disposed += (s, e) => ReleaseEvents(main);
                main.Show();
                NewSaleItem(main).PerformClick();
            }, f => DialogResult.OK);
            return main;
        }

        // What a confirmed close does: the window's PubSub events and raw input are released (a window disposed unclosed keeps them).
        internal static void ReleaseEvents(MainForm main) =>
            typeof(MainForm).GetMethod("DisposeResources", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);

        internal static DevExpress.XtraBars.BarItem NewSaleItem(MainForm main) =>
            (DevExpress.XtraBars.BarItem)Field(main, "newSaleBarButtonItem");

        void OpenShift()
        {
            using (var db = new QuameniaKassaContext())
            {
                AppStateManager.User = db.Users.First();
                shift = new Shift { Id = Guid.NewGuid(), OpenedAt = DateTime.Now, OpenedBy = "Администратор", Number = (db.Shifts.Max(s => (int?)s.Number) ?? 0) + 1 };
                db.Shifts.Add(shift);
                db.SaveChanges();
            }
        }

        public void Dispose()
        {
            using (var db = new QuameniaKassaContext())
            {
                if (shift != null)
                    db.Shifts.Find(shift.Id).ClosedAt = DateTime.Now;
                db.SaveChanges();
            }
        }

        static Guid NoShpa()
        {
            using (var db = new QuameniaKassaContext())
                return new BatchRestService(db).Rest.First(r => r.ProductName.StartsWith("Но-шпа")).BatchId;
        }

        // Runs the job; each modal window it opens is answered and listed.
        internal static List<Form> Answer(Action job, Func<Form, DialogResult> answer)
        {
            var seen = new List<Form>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !seen.Contains(f)).ToList())
                    {
                        seen.Add(form);
                        form.DialogResult = answer(form);
                    }
                };
                timer.Start();
                job();
            }
            return seen;
        }
    }
}
