namespace BelriRa.Views.ShiftView
{
    /// <summary>
    /// The shifts of a period (and every open shift); a double click opens the shift read-only.
    /// </summary>
    public class ShiftListViewForm : PeriodListForm
    {
        /// <summary>
        /// The view model is built before the form exists, so it gets null and this form is
        /// assigned in the body below.
        /// </summary>
        public ShiftListViewForm() : this(new ShiftListViewModel(null)) { }

        private ShiftListViewForm(ShiftListViewModel viewModel)
            : base("Смены", viewModel, () => viewModel.Items, viewModel.LoadItems, "DateFrom", "DateTo")
        {
            viewModel.SynchronizeInvoke = this;
            AddColumns("ShiftNumber", "Номер", "OpenDateTime", "Дата открытия", "CloseDateTime", "Дата закрытия", "OpenUser", "Открыл",
                "CloseUser", "Закрыл", "BeginAmountInCash", "Остаток на начало", "EndAmountInCash", "Остаток на конец", "Note", "Комментарий");
            gridView.DoubleClick += (s, e) =>
            {
                // A double click with no focused shift row opens nothing.
                if (gridView.GetFocusedRow() is ShiftModel shift)
                    new ShiftDetailReadOnlyView(shift.Id).ShowDialog();
            };
        }
    }
}
