/*
 * Takes card payments through the Click online service behind the IOnlinePayment contract. The
 * constructor loads the stored Click settings, stops when they are inactive, and builds a single
 * API client from the merchant credentials, which each later call reuses. Payment collects a value
 * from a modal form and returns the payer phone and payment id. Cancel and SendQrCode take that id
 * back as a string and parse it to a number before calling the client.
 */
namespace BelriRa.OnlinePayment
{
    using System;
    using System.Windows.Forms;
    using ClickLibrary;
    using Pharmacy.POS.Win.View.Cheque.OnlinePayment;
    using BelriRa.ViewModel;
    using LanvoLix.Models.Settings;
    using LanvoLix.Models.Documents;
    /// <summary>
    /// Result handed back by Payment. PaymentId is kept as text, so a null or non-numeric value
    /// makes the long.Parse in Cancel and SendQrCode throw.
    /// </summary>
    public class OnlinePaymentResul
    {
        public string PaymentId
        {
            get;
            set;
        }

        public string PayerPhone
        {
            get;
            set;
        }

        public QRPaymentProviderTypeEnum QRPaymentProvider
        {
            get;
            set;
        }
    }

    public class ClickOnlinePaymentManager : IOnlinePayment
    {
        private ClickOnlinePaymentApiClient apiClient;

        public ClickOnlinePaymentManager()
        {
            ClickSettingViewModel settingViewModel = new ClickSettingViewModel();
            // Load throws when the settings file is missing, so construction fails before the
            // inactive check is reached.
            settingViewModel.Load();
            var settings = settingViewModel.Settings;
            if (!settings.IsActive)
            {
                throw new Exception(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(150076));
            }
            this.apiClient = new ClickOnlinePaymentApiClient(settings.merchant_id, settings.merchant_user_id, settings.secret_key, settings.service_id);
        }

        public OnlinePaymentResul Payment(decimal cashAmount, decimal cardAmount)
        {
            PaymentProccessForm paymentProccessForm = new PaymentProccessForm();
            if (paymentProccessForm.ShowDialog() != DialogResult.OK)
            {
                throw new Exception(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(150152));
            }
            // The charge uses cardAmount together with the form's otp_date value. A null
            // payment_id in the response leaves PaymentId null below.
            var response = this.apiClient.PaymentWithClickPass(cardAmount, paymentProccessForm.otp_date, PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151960), PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151978));
            return new OnlinePaymentResul
            {
                PayerPhone = response.phone_number,
                PaymentId = response.payment_id?.ToString(),
                QRPaymentProvider = QRPaymentProviderTypeEnum.Click
            };
        }

        public string Cancel(string paymentId)
        {
            long paymentId2 = long.Parse(paymentId);
            // Blocks on the async call; a failed task throws AggregateException. The call runs off the
            // payment form's UI thread, which would otherwise wait on its own awaits.
            var response = System.Threading.Tasks.Task.Run(() => this.apiClient.CancelPayment(paymentId2)).Result;
            return response.error_note;
        }

        public string SendQrCode(string paymentId, string qrCodeURL, string receiptSequence)
        {
            long paymentId2 = long.Parse(paymentId);
            var response = System.Threading.Tasks.Task.Run(() => this.apiClient.SendingFiscalCheck(qrCodeURL, paymentId2)).Result;
            return response.error_note;
        }
    }
}
