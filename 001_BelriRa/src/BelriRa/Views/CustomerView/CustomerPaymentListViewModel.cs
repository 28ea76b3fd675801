/*
 * Loads customer payments dated within a date window into a list of display models and notifies
 * bound views. The constructor sets the window from midnight seven days ago to the last
 * millisecond of today. LoadItems filters payments to that inclusive range, joins each to its
 * customer, shift and optional payment type, sorts them newest first, then replaces Items and
 * raises its change notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using BelriRa;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Windows.Documents;
using System.Printing;
using System.Windows.Threading;
using DevExpress.XtraEditors.Repository;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using LanvoLix;
using System.Drawing.Printing;
using System.Collections.Concurrent;
using DevExpress.XtraPrinting;
using DevExpress.Pdf.Drawing;
using DevExpress.XtraGrid.Columns;

namespace BelriRa.Views.CustomerView
{
    public class CustomerPaymentListViewModel : BaseViewModel
    {
        public CustomerPaymentListViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
            Items = new List<CustomerPaymentModel>();
            // Today's midnight plus one day minus one millisecond gives 23:59:59.999 today, so
            // payments stamped at any time today pass the inclusive upper bound.
            DateTill = DateTime.Today.AddDays(1).AddMilliseconds(-1);
            // With the end of today as the upper bound, the default range covers eight calendar
            // days.
            DateFrom = DateTime.Today.AddDays(-7);
        }

        public List<CustomerPaymentModel> Items { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTill { get; set; }

        /// <summary>
        /// Customers' payments (debt repayments) of the period, newest first.
        /// </summary>
        public void LoadItems()
        {
            using (var context = DbContext())
            {
                // Inner joins drop payments whose customer or shift has no matching row, while the
                // grouped join with DefaultIfEmpty keeps payments with no matching payment type.
                // Payments with the same date are ordered by number, highest first.
                Items = (from p in context.CustomerPayments
                         where p.Date >= DateFrom && p.Date <= DateTill
                         join c in context.Customers on p.CustomerId equals c.Id
                         join s in context.Shifts on p.ShiftId equals s.Id
                         join t in context.PaymentTypes on p.PaymentTypeId equals t.Id into types
                         from t in types.DefaultIfEmpty()
                         orderby p.Date descending, p.Number descending
                         select new CustomerPaymentModel
                         {
                             Id = p.Id, BranchId = p.BranchId, Number = p.Number, Date = p.Date, Customer = c.Name, CustomerId = p.CustomerId,
                             PaymentTypeId = p.PaymentTypeId, PaymentType = t.Name, Amount = p.Amount, Shift = s.Number, ShiftId = p.ShiftId, Notes = p.Notes,
                         }).ToList();
            }
            // Items is replaced by a new list rather than changed in place, so bindings learn of
            // the new data only through this notification.
            RaisePropertyChanged(nameof(Items));
        }
    }
}
