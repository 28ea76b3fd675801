namespace BelriRa.Views.CustomerView
{
    /// <summary>
    /// Customers' payments of a period.
    /// </summary>
    public class CustomerPaymentListView : PeriodListForm
    {
        /// <summary>
        /// The view model is created before the form exists, so it gets null here. The private
        /// constructor then sets it to this form.
        /// </summary>
        public CustomerPaymentListView() : this(new CustomerPaymentListViewModel(null)) { }

        private CustomerPaymentListView(CustomerPaymentListViewModel viewModel)
            : base("Оплаты покупателей", viewModel, () => viewModel.Items, viewModel.LoadItems, "DateFrom", "DateTill")
        {
            viewModel.SynchronizeInvoke = this;
            // Arguments go in pairs: a field name, then its caption.
            AddColumns("Number", "Номер", "Date", "Дата", "Customer", "Покупатель", "PaymentType", "Вид оплаты", "Amount", "ΣСумма",
                "Shift", "Смена", "Notes", "Описание");
        }
    }
}
