using DevExpress.XtraEditors;
using System;

namespace BelriRa.Views.SaleView
{
    /// <summary>
    /// Привязка банковской карты к социальной продаже: номер карты и RRN операции
    /// </summary>
    public class BankCardInfo : XtraForm
    {
        public string CardNumber => card.Text;
        public string RRN => rrn.Text;
        private readonly TextEdit card, rrn;

        public BankCardInfo()
        {
            Text = "Банковская карта";
            card = DialogLayout.Row(this, "Номер карты", new TextEdit());
            rrn = DialogLayout.Row(this, "RRN", new TextEdit());
            DialogLayout.Buttons(this, () =>
            {
                // Both fields are required, and whitespace-only text counts as empty. The check
                // throws rather than returning, so the dialog's OK action fails with this message.
                if (string.IsNullOrWhiteSpace(CardNumber) || string.IsNullOrWhiteSpace(RRN))
                    throw new Exception("Введите номер карты и RRN!");
            });
        }
    }
}
