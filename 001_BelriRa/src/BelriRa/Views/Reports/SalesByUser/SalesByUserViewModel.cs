using LanvoLix;
using LanvoLix.Models.UserAuthentification;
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
            // DateTill is one millisecond before tomorrow's midnight, so an inclusive range covers
            // all of today: for today at 00:00:00.000, DateTill is 23:59:59.999 the same day.
            Filter.DateTill = DateTime.Today.AddDays(1).AddMilliseconds(-1);
        }

        public List<SaleByUserItem> Items { get => items; set => items = value; }
        public SaleByUserFilter Filter { get => filter; set => filter = value; }
        public List<UserLookUpModel> Users { get => users; set => users = value; }

        public void LoadUsers()
        {
            using(var context = RenriRenContext())
            {
                // Replaces the list rather than refilling it, so the rows come from the database
                // on every call.
                Users = context.Users.Select(x => new UserLookUpModel()
                {
                    Id = x.Id,
                    Name = x.Name,
                    UserName = x.UserName
                }).ToList();
            }

            // The "all" entry goes in after the query, so it is always first and has the default
            // Id of zero, which no loaded user row carries from this code.
            Users.Insert(0, new UserLookUpModel() { Name = "Все" });
            RaisePropertyChanged(nameof(Users));
        }
    }
}
