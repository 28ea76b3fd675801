using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LanvoLix.Models.Documents.Sales;
using LanvoLix.Models.Settings;
using BelriRa.MELDEVIOFiscalization;
using NordaRo.Helpers;

namespace BelriRa.Views.CancelView
{
    /// <summary>
    /// Pays a return back, as PaymentForm takes a sale's payment: the sum goes to cash or to the
    /// card of the chosen type, OK writes the refund payments and the stock's return and closes the
    /// document, and with fiscalization on the return is fiscalized against the sale's receipt.
    /// </summary>
    public class CancelSalePaymentForm : BaseForm
    {
        private readonly FiscalizationManagerFactory manager = new FiscalizationManagerFactory();

        private readonly CancelSalePaymentViewModel model;

        public CancelSalePaymentForm(Guid saleId, bool payByCard, PaymentTypeEnum paymentType)
        {
            Text = "Возврат денег";
            model = new CancelSalePaymentViewModel(this, paymentType);
            model.Load(saleId);
            var source = new BindingSource { DataSource = model };
            DialogLayout.Row(this, "Сумма возврата", new LabelControl()).DataBindings.Add("Text", source, nameof(model.AmountDisplay));
            DialogLayout.Row(this, "Наличные", new CalcEdit()).DataBindings.Add("EditValue", source, nameof(model.Cash), true, DataSourceUpdateMode.OnPropertyChanged);
            DialogLayout.Row(this, "Карта " + paymentType.ToDescription(), new CalcEdit()).DataBindings.Add("EditValue", source, nameof(model.Card), true, DataSourceUpdateMode.OnPropertyChanged);
            DialogLayout.Row(this, "Примечание", new TextEdit()).DataBindings.Add("EditValue", source, nameof(model.Note), true, DataSourceUpdateMode.OnPropertyChanged);
            DialogLayout.Buttons(this, Complete);
            // The whole sum goes to the way chosen, as PaymentForm fills its cash or card field.
            if (payByCard)
                model.Card = model.Amount;
            else
                model.Cash = model.Amount;
        }

        private void Complete()
        {
            model.ValidatePayment();
            model.CompleteCancellation();
            if (!manager.IsFiscalizationEnabled)
                return;
            // The money is paid back and the document closed by now, so a fiscal failure is shown
            // and leaves the return closed without its fiscal receipt.
            try
            {
                manager.StartFiscalization();
                var result = manager.GetManager().SendRefoundToMELDEVIO(model.Model.Id);
                model.SaveFiscalReceiptInfo(new FiscalReceipInfo
                {
                    SaleId = model.Model.Id,
                    DateTime = result.DateTime,
                    FiscalSign = result.FiscalSign,
                    QrCodeURL = result.QRCodeURL,
                    ReceiptSeq = result.ReceiptSeq,
                    TerminalId = result.TerminalID,
                    FiscalizationAppType = manager.Settings.FiscalizationAppType,
                    ZReportNumber = result.ZReportNumber,
                    AppSerialNumber = result.AppSerialNumber,
                });
                model.MarkAsFiscalized();
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
            finally
            {
                manager.EndFiscalization();
            }
        }
    }
}
