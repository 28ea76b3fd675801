using BelriRa.Views;
using DevExpress.XtraEditors;
using System;

namespace Pharmacy.POS.Win.View.Cheque.OnlinePayment
{
    /// <summary>
    /// Ввод одноразового кода оплаты (QR или код из SMS покупателя); после OK код в otp_date
    /// </summary>
    public class PaymentProccessForm : XtraForm
    {
        public string otp_date => code.Text.Trim();
        private readonly TextEdit code;

        public PaymentProccessForm()
        {
            Text = "Онлайн оплата";
            code = DialogLayout.Row(this, "Отсканируйте или введите код оплаты", new TextEdit());
            DialogLayout.Buttons(this, () =>
            {
                if (otp_date.Length == 0)
                    throw new Exception("Введите код оплаты!");
            });
        }
    }
}
