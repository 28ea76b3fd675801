/*
 * Loads shifts from the database into a list for display, filtered by a date window that defaults
 * to the last seven days through the end of today. The caller sets DateFrom and DateTo, then calls
 * LoadItems, which raises the change notification for Items because the property setters raise
 * none.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Net.Http;

namespace BelriRa.Views.ShiftView
{
    public class ShiftListViewModel : BaseViewModel
    {
        private List<ShiftModel> _items;
        private DateTime _dateFrom;
        private DateTime _dateTo;

        public ShiftListViewModel(ISynchronizeInvoke synchronizeInvoke)
            : base(synchronizeInvoke)
        {

            DateFrom = DateTime.Today.AddDays(-7);
            // Adding a day and taking off one millisecond gives the last instant of today, so
            // shifts closed at any time today fall inside the window.
            DateTo = DateTime.Today.AddDays(1).AddMilliseconds(-1);
        }
        public List<ShiftModel> Items
        {
            get => _items;
            set => _items = value;
        }

        public DateTime DateFrom
        {
            get => _dateFrom;
            set => _dateFrom = value;
        }

        public DateTime DateTo
        {
            get => _dateTo;
            set => _dateTo = value;
        }



        public void LoadItems()
        {
            using (var context = DbContext())
            {
                // && binds tighter than ||, so a shift matches if it opened and closed inside the
                // window, or if it is still open whatever its opening date; one closed after
                // DateTo is left out. The first ToList runs the query, so sorting, newest first,
                // happens in memory.
                Items = context.Shifts
                    .Where(a =>
                        a.OpenedAt >= DateFrom && a.ClosedAt <= DateTo
                        ||
                        a.ClosedAt == null)
                    .Select(a => new ShiftModel
                    {
                        BeginAmountInCash = a.CashAtOpening,
                        CloseDateTime = a.ClosedAt,
                        CloseUser = a.ClosedBy,
                        EndAmountInCash = a.CashAtClosing,
                        Id = a.Id,
                        Note = a.Notes,
                        OpenDateTime = a.OpenedAt,
                        OpenUser = a.OpenedBy,
                        ShiftNumber = a.Number,
                        CashAtOpening = a.CashAtOpening,
                        CashAtClosing = a.CashAtClosing
                    })
                    .ToList()
                    .OrderByDescending(a => a.OpenDateTime)
                    .ToList();
            }

            RaisePropertyChanged(nameof(Items));

        }
    }
}
