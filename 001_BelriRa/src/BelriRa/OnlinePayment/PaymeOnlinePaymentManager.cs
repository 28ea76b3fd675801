/*
 * Takes a Payme card payment in stages: an operator dialog supplies an OTP, then a receipt is
 * created for the card amount, checked, and paid with that OTP. Each stage that fails raises an
 * exception, so a returned result means every step passed. The constructor loads the settings and
 * builds the API client that all three methods share. Cancel and SendQrCode take the receipt id
 * that Payment returns as its PaymentId.
 */
using PaymeLibrary;
using PaymeLibrary.ResponceModels;
using System;

namespace BelriRa.OnlinePayment
{
    public class PaymeOnlinePaymentManager : IOnlinePayment
    {
        private PaymeOnlinePaymentApiClient paymeApi;
        public PaymeOnlinePaymentManager() {
            var settingsViewer = new MELDEVIO.PaymeUz.PaymeSettingsViewModel(null);
            settingsViewer.LoadSettings();
            var settings = settingsViewer.Settings;

            // An inactive configuration throws here, so no instance can exist without an API
            // client.
            if (!settings.IsActive)
                throw new Exception("Настройки для OnlinePayme не активные");

            paymeApi = new PaymeOnlinePaymentApiClient(settings.merchant_id, settings.secret_key);
        }
        public OnlinePaymentResul Payment(decimal cashAmount, decimal cardAmount)
        {           
            var f = new Pharmacy.POS.Win.View.Cheque.OnlinePayment.PaymentProccessForm();
            if (f.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                throw new Exception("Отменена транзакция оператором");
            }
            // The card amount goes to the API in hundredths, and the int cast drops any further
            // fraction: 125.50 becomes 12550 and 10.005 becomes 1000. The cash amount is not sent.
            var checkResult=paymeApi.ReceiptsCreate((int)(cardAmount * 100));

            // A nonzero state from creation stops the payment before any check or pay call is
            // made.
            if (checkResult.state != 0)
            {
                throw new Exception("Ошибка создания чека. " + checkResult.error?.ToString());
            }

            if ((paymeApi.ReceiptsChek(checkResult._id)).result.state!=0)
            {
                throw new Exception("Ошибка при проверке. " + checkResult.error?.ToString());
            }
            var response=paymeApi.ReceiptsPay(checkResult._id, f.otp_date);
            // Only a non-empty error message counts as a failure, so an error object with an empty
            // message is treated as a successful payment.
            if (response.error!=null&& !string.IsNullOrEmpty(response.error.message))
            {
                throw new Exception("Ошибка при оплате. " + response.error.message);
            }
            
            return new OnlinePaymentResul()
            {
                PayerPhone = response?.result?.receipt?.payer?.phone,
                PaymentId = checkResult._id,
                QRPaymentProvider = LanvoLix.Models.Documents.QRPaymentProviderTypeEnum.Payme
            };
        }
        /// <summary>
        /// Returns the receipt's error text, or null when the response carries no receipt or no
        /// error.
        /// </summary>
        public string Cancel(string paymentId)
        {
            var response=paymeApi.ReceiptsCancel(paymentId);
            return response.result?.receipt?.error?.ToString();
        }
        public string SendQrCode(string paymentId, string qrCodeURL,string receiptSequence)
        {
           // receiptSequence must be integer text, or int.Parse throws a FormatException. A
           // non-null result returns an empty string, and any other response throws.
           var response= paymeApi.ReceiptsSetFiscalData(paymentId,int.Parse(receiptSequence), qrCodeURL);
            if (response.result != null)
                return string.Empty;
            else
                throw new Exception("Ошибка при отправке фискальных данных");
        }
    }
}
