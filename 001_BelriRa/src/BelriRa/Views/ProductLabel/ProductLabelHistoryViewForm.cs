namespace BelriRa.Views.ProductLabel
{
    /// <summary>
    /// The marking codes scanned on sale lines in a period.
    /// </summary>
    public class ProductLabelHistoryViewForm : PeriodListForm
    {
        public ProductLabelHistoryViewForm() : this(new ProductLabelHistoryViewModel(null)) { }

        private ProductLabelHistoryViewForm(ProductLabelHistoryViewModel viewModel)
            : base("История маркировки", viewModel, () => viewModel.Items, viewModel.LoadItems, "DateFrom", "DateTill")
        {
            // The view model is created before the form exists; the form becomes its invoke target
            // here.
            viewModel.SynchronizeInvoke = this;
            // Scan time and receipt time are separate columns, as a code may be scanned before the
            // receipt is closed.
            AddColumns("ProductLabelScannedDate", "Дата и время (отсканировано)", "ProductName", "Наименование", "ProductLabel", "Маркировка",
                "ProductLabelQuantity", "Маркировка (кол-во)", "SaleNumber", "Чек", "SaleDate", "Дата и время (чек)", "SaleState", "Статус чека",
                "UserName", "Кассир");
        }
    }
}
