namespace BelriRa.Views.MotivationView
{
    /// <summary>
    /// The sales plan and its fulfilment per branch for the month chosen, from the back office.
    /// </summary>
    public class MotivationView : PeriodListForm
    {
        public MotivationView() : this(new MotivationViewModel(null)) { }

        private MotivationView(MotivationViewModel viewModel)
            : base("Мотивация", viewModel, () => viewModel.Items.ToArray(), viewModel.Load, "ToMonth")
        {
            viewModel.SynchronizeInvoke = this;
            AddColumns("branch", "Филиал", "planSalesAmount", "План продаж", "actualSalesAmount", "Факт продаж",
                "actualImplementationPercentage", "Факт выполнен", "dailySalesAmount", "Продажи за день(план)",
                "forecastPercentage", "Прогноз выполнения", "ratingBranch", "Рейтинг в филиале", "ratingCompany", "Рейтинг в сети");
        }
    }
}
