/*
 * Takes a card payment through the Xazna API. A dialog collects a one-time code, the payment is
 * created, and its status is polled until the provider reports it scanned or approved. The result
 * returned carries the payment id and the payer's phone. One API client, built in the constructor
 * from stored settings, serves payment, cancellation and QR sending. Every failure is thrown as an
 * exception instead of being returned, so callers must catch it.
 */
using BelriRa.OnlinePayment.Xazna;
using LanvoLix.Models.Documents;
using Pharmacy.POS.Win.View.Cheque.OnlinePayment;
using System;
using System.Threading;
using System.Windows.Forms;

namespace BelriRa.OnlinePayment
{
    public class XAZNAOnlinePaymentManager : IOnlinePayment
    {
        XznaApiClient _xznaApiClient;

        /// <summary>
        /// Loads the Xazna settings and throws when they are inactive, so a manager, and its
        /// client, is only built from active settings.
        /// </summary>
        public XAZNAOnlinePaymentManager()
        {
            var provider = new XaznaSettingsViewModel(null);
            provider.LoadSettings();
            var settings = provider.Settings;
            if (!settings.IsActive)
                throw new Exception("Настройки не активны, обратитесь в службу технической поддержке для проверки настроек!");

            _xznaApiClient = new XznaApiClient(settings);
        }

        public OnlinePaymentResul Payment(decimal cashAmount, decimal cardAmount)
        {
            var paymentOtp = new PaymentProccessForm();
            var isSuccess = paymentOtp.ShowDialog();

            if (isSuccess != DialogResult.OK)
                throw new Exception("Неизвестный тип сообщения!");

            // The card amount is sent in minor units, and the long cast truncates it: 12.345
            // becomes 1234.
            var response = _xznaApiClient.Payment(paymentOtp.otp_date, (long)(cardAmount * 100));
            if (!string.IsNullOrEmpty(response.errorMessage))
                throw new Exception("Ошибка: " + response.errorMessage);

            bool isConfirmed = false;
            string lastError = string.Empty;
            // Polls at most four times, waiting 2 seconds before each poll, so an unconfirmed
            // payment fails after about 8 seconds; REVOKED stops the loop at once.
            for (int i = 0; i < 4; i++)
            {
                Thread.Sleep(2000);
                var status = _xznaApiClient.CheckPayment(response.data.paymentId);
                if (status.data.paymentStatus == "REVOKED")
                    throw new Exception("Попробуйте еще раз " + status.errorMessage);

                if (status.data.paymentStatus == "QRCODE_SCANNED" || status.data.paymentStatus == "APPROVED")
                {
                    isConfirmed = true;
                    break;
                }

                // Keeps the latest status error so the final exception can report it.
                lastError = status.errorMessage;
            }

            if (!isConfirmed)
                throw new Exception("Попробуйте еще раз " + lastError);

            return new OnlinePaymentResul
            {
                PayerPhone = response.data.phone,
                PaymentId = response.data.paymentId,
                QRPaymentProvider = QRPaymentProviderTypeEnum.Xazna
            };
        }

        public string Cancel(string paymentId)
        {
            var response = _xznaApiClient.CancelPayment(paymentId);
            if (!string.IsNullOrEmpty(response.errorMessage))
                throw new Exception("Ошибка отмен платежа: " + response.errorMessage);

            return string.Empty;
        }

        public string SendQrCode(string paymentId, string qrCodeURL, string receiptSequence)
        {
            var response = _xznaApiClient.PayByQr(paymentId, qrCodeURL);
            if (!string.IsNullOrEmpty(response.errorMessage))
                throw new Exception("Ошибка: " + response.errorMessage);
            return string.Empty;
        }
    }
}
