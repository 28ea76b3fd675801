using Newtonsoft.Json;
using System;
using UzumBank_Library;

namespace BelriRa.OnlinePayment
{
    public class UzumPaymentManager : IOnlinePayment
    {
        UzumBankOnlinePaymentApiClient uzumBankApiClient;
        public UzumPaymentManager() {
            var settingsViewer = new DataModels.Config.MerchantSettingsViewModel(null);
            settingsViewer.Load();
            var settings = settingsViewer.Settings;

            if (!settings.IsActive)
                throw new Exception("Настройки для UzumPayment не активные");

            uzumBankApiClient = new UzumBankOnlinePaymentApiClient(settings.MerchandId, settings.MerchantServiceUserId, settings.MerchanrServiceId, settings.MerchantSecretKey);
        }
        public decimal CashAmount { get; set; }
        public decimal CardAmount { get; set; }
        public OnlinePaymentResul Payment(decimal cashAmount, decimal cardAmount)
        {
            CardAmount = cardAmount;
            CashAmount = cashAmount;
            var f = new Pharmacy.POS.Win.View.Cheque.OnlinePayment.PaymentProccessForm();

            if (f.ShowDialog()!= System.Windows.Forms.DialogResult.OK) {
                throw new Exception("Отменена транзакция оператором");
            }
            var response= uzumBankApiClient.PaymentQRPass((long)(cardAmount * 100), f.otp_date, null, null);
            if (response == null || response.Payment_status != Enum.PaymentStatusEnum.PROCESSING.ToString())
            {
                throw new Exception("Ошибка при оплате.Данные по транзакций:" + response?.Error_message);
            }
            System.Threading.Thread.Sleep(3000);
            var checkResponse=uzumBankApiClient.CheckPaymentStatus(response.Payment_id);
            if (checkResponse.Payment_status!=Enum.PaymentStatusEnum.PROCESSING.ToString())
            {
                throw new Exception("Ошибка при оплате.Данные по транзакций:" + response.Error_message);
            }

            return new OnlinePaymentResul()
            {
                PayerPhone = response.Client_phone_number,
                PaymentId = response.Payment_id,
                QRPaymentProvider = LanvoLix.Models.Documents.QRPaymentProviderTypeEnum.Uzum
        };
        }

        public string Cancel(string paymentId)
        {
            var response=uzumBankApiClient.CancelPayment(paymentId);
            return  response.Error_message;
        }

        public string SendQrCode(string paymentId, string qrCodeURL, string receiptSequence)
        {
            var response = uzumBankApiClient.SendFiskalDataWithoutBearer(paymentId, qrCodeURL);
            return  response.Error_message ;
        }
    }
}
