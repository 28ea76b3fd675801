/*
 * Fetches per-branch sales motivation indicators for a chosen month from a remote API and exposes
 * them to a bound view. Load posts a filter built from ToMonth, refills Items in place with the
 * returned rows, then raises a change notification so bindings re-read the list.
 */
using LanvoLix;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BelriRa.Views.MotivationView
{
    public class MotivationViewModel : BaseViewModel
    {
        public List<MotivationItem> Items { get; set; }
        public DateTime ToMonth { get; set; }
        public MotivationViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
            this.Items = new List<MotivationItem>();

            // Starts on the first day of the current month.
            this.ToMonth= new DateTime(DateTime.Today.Year,DateTime.Today.Month,1);
        }

        public void Load()
        {
            var filter = new
            {
                toMonth=new DateTime(this.ToMonth.Date.Year,this.ToMonth.Date.Month,1)
            };
            var response = ApiClient.GetInstance().POST<MotivationResponseModel>("SalesManager/GetMotivationIndicators", filter);
            Items.Clear();
            Items.AddRange(response.items);
            // List<T> raises no change events of its own, so without this call the view would keep
            // showing the old rows.
            RaisePropertyChanged("Items");
        }
    }

    /// <summary>
    /// One row per branch; the DisplayName attributes supply the visible column captions.
    /// </summary>
    public class MotivationItem
    {
        public string branchId { get; set; }
        [DisplayName("Филиал")]
        public string branch { get; set; }
        [DisplayName("План продаж")]
        public decimal? planSalesAmount { get; set; }
        [DisplayName("Факт продаж")]
        public decimal? actualSalesAmount { get; set; }
        [DisplayName("Факт выполнен")]
        public decimal? actualImplementationPercentage { get; set; }
        [DisplayName("Продажи за день(план)")]
        public decimal? dailySalesAmount { get; set; }
        [DisplayName("Прогноз выполнения")]
        public decimal? forecastPercentage { get; set; }
        [DisplayName("Рейтинг в филиале")]
        public int? ratingBranch { get; set; }
        [DisplayName("Рейтинг в сети")]
        public int? ratingCompany { get; set; }
    }

    /// <summary>
    /// Response body wrapper whose items array is deserialized into the rows.
    /// </summary>
    public class MotivationResponseModel
    {
        public List<MotivationItem> items { get; set; }
    }
}
