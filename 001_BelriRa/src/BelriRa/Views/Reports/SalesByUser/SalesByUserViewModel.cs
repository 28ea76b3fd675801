/*
 * Builds a daily sales summary per cashier for a date range. LoadItems reads the qualifying sales
 * in Filter's period, loads their payments with one joined query, and folds both into rows keyed
 * by day, UpdatedBy and sale type, with totals and per-payment-type sums. LoadUsers fills the
 * cashier choices for the filter. Each method opens its own context, replaces its list and then
 * raises PropertyChanged so bound views pick up the new list.
 */
using LanvoLix;
using LanvoLix.Models.UserAuthentification;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Settings;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace BelriRa.Views.Reports.SalesByUser
{
    public class SalesByUserViewModel : BaseViewModel
    {
        private List<SaleByUserItem> items;
        private SaleByUserFilter filter;
        private List<UserLookUpModel> users;

        public SalesByUserViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
		{
			items = new List<SaleByUserItem>();
			filter = new SaleByUserFilter();
            users = new List<UserLookUpModel>();

            Filter.DateFrom = DateTime.Today.Date;
            // DateTill is the last millisecond of today, so the inclusive <= test in LoadItems
            // covers the whole day: 00:00:00.000 through 23:59:59.999.
            Filter.DateTill = DateTime.Today.AddDays(1).AddMilliseconds(-1);
        }

        public List<SaleByUserItem> Items { get => items; set => items = value; }
        public SaleByUserFilter Filter { get => filter; set => filter = value; }
        public List<UserLookUpModel> Users { get => users; set => users = value; }

        /// <summary>
        /// Paid documents of the period (and of the chosen cashier), one row per day, cashier and
        /// document type, with the amounts of each payment type.
        /// </summary>
        public void LoadItems()
        {
            using (var context = DbContext())
            {
                // A null UserId disables the cashier condition; only sales in the Close, Checked
                // or Returned states are counted.
                var query = context.Sales.Where(s => s.Date >= Filter.DateFrom && s.Date <= Filter.DateTill
                    && (Filter.UserId == null || s.UserId == Filter.UserId)
                    && (s.SaleState == SaleState.Close || s.SaleState == SaleState.Checked || s.SaleState == SaleState.Returned));
                var sales = query.ToList();
                // Joining on the same query loads only payments of the selected sales; the lookup
                // yields an empty sequence for a sale without payments, so payments[s.Id] needs no
                // check.
                var payments = (from p in context.SalePayments join s in query on p.SaleId equals s.Id select p).ToList().ToLookup(p => p.SaleId);
                // Grouping uses the calendar part of Date, so sales at 09:00 and 18:00 on one day
                // with the same UpdatedBy and SaleType become one row.
                Items = sales.GroupBy(s => new { s.Date.Date, s.UpdatedBy, s.SaleType }).Select(g =>
                {
                    var paid = g.SelectMany(s => payments[s.Id]).ToList();
                    // Gives null rather than 0 when the group has no payment of that type; cash
                    // payments of 100 and 50 give 150.
                    decimal? Paid(PaymentTypeEnum type) => paid.Any(p => p.PaymentTypeId == (int)type) ? paid.Where(p => p.PaymentTypeId == (int)type).Sum(p => p.Amount) : (decimal?)null;
                    return new SaleByUserItem
                    {
                        Date = g.Key.Date,
                        UpdatedBy = g.Key.UpdatedBy,
                        SaleType = g.Key.SaleType,
                        SalesCount = g.Count(),
                        ItemsCount = g.Sum(s => s.ItemsCount),
                        BuyAmount = g.Sum(s => s.BuyAmount),
                        Amount = g.Sum(s => s.SaleAmount),
                        VATAmount = g.Sum(s => s.VATAmount),
                        DiscountAmount = g.Sum(s => s.DiscountAmount),
                        LastDocDateTime = g.Max(s => s.Date),
                        PaymentCash = Paid(PaymentTypeEnum.Naqt),
                        PaymentUzCard = Paid(PaymentTypeEnum.Uzcard),
                        PaymentHUMO = Paid(PaymentTypeEnum.Humo),
                        PaymentPayme = Paid(PaymentTypeEnum.Payme),
                        PaymentUzum = Paid(PaymentTypeEnum.Uzum),
                        PaymentClick = Paid(PaymentTypeEnum.Click),
                        PaymentUDS = Paid(PaymentTypeEnum.UDS),
                        Insurance = Paid(PaymentTypeEnum.Insurance),
                        Xazna = Paid(PaymentTypeEnum.Xazna),
                        UnifiedQR = Paid(PaymentTypeEnum.UnifiedQR),
                    };
                }).OrderBy(i => i.Date).ThenBy(i => i.UpdatedBy).ToList();
            }
            // Raised only after the context is disposed and Items holds the new list.
            RaisePropertyChanged(nameof(Items));
        }

        public void LoadUsers()
        {
            using(var context = DbContext())
            {
                Users = context.Users.Select(x => new UserLookUpModel()
                {
                    Id = x.Id,
                    Name = x.Name,
                    UserName = x.UserName
                }).ToList();
            }

            // Added after the query so the "Все" entry is always first; its Id is left unset.
            Users.Insert(0, new UserLookUpModel() { Name = "Все" });
            RaisePropertyChanged(nameof(Users));
        }
    }
}
