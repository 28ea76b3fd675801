using DevExpress.XtraEditors;

namespace BelriRa.Views.DocumentView.SaleView
{
    /// <summary>
    /// Подтверждение продажи в долг покупателю: сообщение о сумме и срок рассрочки в днях
    /// </summary>
    public class CreditConfirmationForm : XtraForm
    {
        public int InstallmentDays => (int)days.Value;
        private readonly SpinEdit days;

        public CreditConfirmationForm(string message, int installmentDays)
        {
            Text = "Продажа в долг";
            DialogLayout.Row(this, message, new LabelControl { Text = "" });
            days = DialogLayout.Row(this, "Срок рассрочки (дней)", new SpinEdit { Value = installmentDays });
            DialogLayout.Buttons(this, null);
        }
    }
}
