namespace BelriRa.Views.SupplierView
{
    /// <summary>
    /// Payments to suppliers of a period.
    /// </summary>
    public class SupplierPaymentListView : PeriodListForm
    {
        public SupplierPaymentListView() : this(new SupplierPaymentListViewModel(null)) { }

        private SupplierPaymentListView(SupplierPaymentListViewModel viewModel)
            : base("Оплаты поставщикам", viewModel, () => viewModel.Items, viewModel.LoadItems, "DateFrom", "DateTill")
        {
            // The view model got null because this form did not exist yet.
            viewModel.SynchronizeInvoke = this;
            AddColumns("Number", "Номер", "Date", "Дата", "Supplier", "Поставщик", "Contract", "Договор", "PaymentType", "Вид оплаты",
                "Amount", "ΣСумма", "Shift", "Смена", "Notes", "Описание", "Createdby", "Пользователь");
        }
    }
}
