using DevExpress.XtraEditors;

namespace BelriRa.Views.DocumentView.SaleView
{
    /// <summary>
    /// Подтверждение отложенного чека с примечанием
    /// </summary>
    public class PreSaleReceiptConfirmationForm : XtraForm
    {
        public string Notes => notes.Text;
        private readonly MemoEdit notes;

        public PreSaleReceiptConfirmationForm()
        {
            Text = "Отложить чек";
            notes = DialogLayout.Row(this, "Примечание", new MemoEdit { Height = 60 });
            // No check on OK, so an empty note is accepted.
            DialogLayout.Buttons(this, null);
        }
    }
}
