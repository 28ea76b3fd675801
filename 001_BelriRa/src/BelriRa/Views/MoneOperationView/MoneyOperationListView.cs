using System.Windows.Forms;

namespace BelriRa.Views.MoneOperationView
{
    /// <summary>
    /// Money operations (cash in and out of the till) of a period; "Расход" records a new one.
    /// </summary>
    public class MoneyOperationListView : PeriodListForm
    {
        /// <summary>
        /// The view model is created before the form exists, so it starts with no invoke target;
        /// the form becomes its target once constructed.
        /// </summary>
        public MoneyOperationListView() : this(new MoneyOperationViewModel(null)) { }

        private MoneyOperationListView(MoneyOperationViewModel viewModel)
            : base("Денежные операции", viewModel, () => viewModel.Items, viewModel.LoadItems, "DateFrom", "DateTill")
        {
            viewModel.SynchronizeInvoke = this;
            AddButton("Расход", (s, e) =>
            {
                // Only an OK result reloads the list, so a cancelled outcome leaves the rows as
                // they were.
                using (var form = new MoneyOperationOutcomeDetailViewForm())
                    if (form.ShowDialog() == DialogResult.OK)
                        LoadItems();
            });
            // Arguments come in pairs: field name, then caption.
            AddColumns("Number", "Номер", "Date", "Дата", "ShiftNumber", "Смена", "OperationType", "Тип", "PaymentType", "Вид оплаты",
                "AmountIn", "ΣПриход", "AmountOut", "ΣРасход", "Notes", "Описание", "CreatedBy", "Пользователь");
        }
    }
}
