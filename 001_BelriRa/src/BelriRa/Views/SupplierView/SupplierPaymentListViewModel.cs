/*
 * Lists supplier payments within an editable date window, projecting each one into a flat row
 * object. The view model starts with a window of the last seven days through the end of today.
 * LoadItems reads the window bounds, queries payments joined to suppliers, shifts, contracts and
 * payment types, and replaces Items. It then raises a change notification for Items.
 * SupplierPaymentModel is the row type, carrying both display names and the ids they came from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using BelriRa.Helpers;

namespace BelriRa.Views.SupplierView
{
    /// <summary>
    /// Its state is the inclusive date window plus the last loaded result; Items stays an empty
    /// list until LoadItems runs.
    /// </summary>
    public class SupplierPaymentListViewModel : BaseViewModel
    {
        [CompilerGenerated]
        private DateTime dateFrom;

        [CompilerGenerated]
        private DateTime dateTill;

        [CompilerGenerated]
        private List<SupplierPaymentModel> items;

        /// <summary>
        /// Inclusive lower bound used by LoadItems; setting it raises no notification, so a new
        /// value only takes effect on the next load.
        /// </summary>
        public DateTime DateFrom
        {
            [CompilerGenerated]
            get
            {
                return dateFrom;
            }
            [CompilerGenerated]
            set
            {
                dateFrom = value;
            }
        }

        /// <summary>
        /// Inclusive upper bound for LoadItems, compared with &lt;= so it must already point at the
        /// last instant wanted, not the start of the next day.
        /// </summary>
        public DateTime DateTill
        {
            [CompilerGenerated]
            get
            {
                return dateTill;
            }
            [CompilerGenerated]
            set
            {
                dateTill = value;
            }
        }

        /// <summary>
        /// The setter raises no notification, so code that assigns a new list must raise the Items
        /// change itself, as LoadItems does.
        /// </summary>
        public List<SupplierPaymentModel> Items
        {
            [CompilerGenerated]
            get
            {
                return items;
            }
            [CompilerGenerated]
            set
            {
                items = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SupplierPaymentListViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
            items = new List<SupplierPaymentModel>();

            // Midnight of tomorrow minus one millisecond gives the last representable instant of
            // today, so payments made late today still pass the <= test; for today the 10th,
            // DateTill is the 10th at 23:59:59.999.
            DateTime dateTime = DateTime.Today;
            dateTime = dateTime.AddDays(1.0);
            DateTill = dateTime.AddMilliseconds(-1.0);

            // Seven days back from today's midnight; with today the 10th this is the 3rd at 00:00,
            // so the default window covers eight calendar days, the 3rd through the 10th.
            dateTime = DateTime.Today;
            DateFrom = dateTime.AddDays(-7.0);
        }

        /// <summary>
        /// Payments to suppliers of the period, newest first.
        /// </summary>
        public void LoadItems()
        {
            // ToList runs the query while the context is still open, and the finished list is kept
            // after the context is disposed.
            using (var context = DbContext())
            {
                // Suppliers and shifts are inner joins, so a payment with no matching supplier or
                // shift row is left out. Contracts and payment types are joined with
                // DefaultIfEmpty, so a payment without them is kept. Sorting by Number after Date
                // orders payments that share the same timestamp.
                Items = (from p in context.SupplierPayments
                         where p.Date >= DateFrom && p.Date <= DateTill
                         join su in context.Suppliers on p.SupplierId equals su.Id
                         join s in context.Shifts on p.ShiftId equals s.Id
                         join c in context.SupplierContracts on p.SupplierContractId equals c.Id into contracts
                         from c in contracts.DefaultIfEmpty()
                         join t in context.PaymentTypes on p.PaymentTypeId equals t.Id into types
                         from t in types.DefaultIfEmpty()
                         orderby p.Date descending, p.Number descending
                         select new SupplierPaymentModel
                         {
                             // Ids are copied from the payment row, not from the joined rows;
                             // ContractId therefore stays null for payments that have no contract.
                             Id = p.Id, Number = p.Number, Date = p.Date, Supplier = su.Name, SupplierId = p.SupplierId, Contract = c.Number, ContractId = p.SupplierContractId,
                             PaymentTypeId = p.PaymentTypeId, PaymentType = t.Name, Amount = p.Amount, Shift = s.Number, ShiftId = p.ShiftId, Notes = p.Notes, Createdby = p.CreatedBy,
                         }).ToList();
            }
            // This is raised after the context is disposed and only once per load, because the
            // Items setter itself does not notify.
            RaisePropertyChanged(nameof(Items));
        }
    }

    /// <summary>
    /// A flat row built only by LoadItems's projection. The DisplayName attributes supply captions
    /// through the component model's property descriptors; Id, SupplierId, ContractId and ShiftId
    /// have none.
    /// </summary>
    public class SupplierPaymentModel
    {
        [CompilerGenerated]
        private Guid id;

        [CompilerGenerated]
        private int number;

        [CompilerGenerated]
        private DateTime date;

        [CompilerGenerated]
        private string supplier;

        [CompilerGenerated]
        private Guid supplierId;

        [CompilerGenerated]
        private string contract;

        [CompilerGenerated]
        private Guid? contractId;

        [CompilerGenerated]
        private int paymentTypeId;

        [CompilerGenerated]
        private decimal amount;

        [CompilerGenerated]
        private int shift;

        [CompilerGenerated]
        private Guid shiftId;

        [CompilerGenerated]
        private string notes;

        [CompilerGenerated]
        private string createdby;

        [CompilerGenerated]
        private string paymentType;

        public Guid Id
        {
            [CompilerGenerated]
            get
            {
                return id;
            }
            [CompilerGenerated]
            set
            {
                id = value;
            }
        }

        [DisplayName("Номер")]
        public int Number
        {
            [CompilerGenerated]
            get
            {
                return number;
            }
            [CompilerGenerated]
            set
            {
                number = value;
            }
        }

        [DisplayName("Дата")]
        public DateTime Date
        {
            [CompilerGenerated]
            get
            {
                return date;
            }
            [CompilerGenerated]
            set
            {
                date = value;
            }
        }

        [DisplayName("Поставщик")]
        public string Supplier
        {
            [CompilerGenerated]
            get
            {
                return supplier;
            }
            [CompilerGenerated]
            set
            {
                supplier = value;
            }
        }

        public Guid SupplierId
        {
            [CompilerGenerated]
            get
            {
                return supplierId;
            }
            [CompilerGenerated]
            set
            {
                supplierId = value;
            }
        }

        [DisplayName("Договор")]
        public string Contract
        {
            [CompilerGenerated]
            get
            {
                return contract;
            }
            [CompilerGenerated]
            set
            {
                contract = value;
            }
        }

        /// <summary>
        /// Nullable because a payment's contract is optional; when it is null, Contract carries no
        /// number either.
        /// </summary>
        public Guid? ContractId
        {
            [CompilerGenerated]
            get
            {
                return contractId;
            }
            [CompilerGenerated]
            set
            {
                contractId = value;
            }
        }

        [DisplayName("Вид оплаты")]
        public int PaymentTypeId
        {
            [CompilerGenerated]
            get
            {
                return paymentTypeId;
            }
            [CompilerGenerated]
            set
            {
                paymentTypeId = value;
            }
        }

        [DisplayName("Сумма")]
        public decimal Amount
        {
            [CompilerGenerated]
            get
            {
                return amount;
            }
            [CompilerGenerated]
            set
            {
                amount = value;
            }
        }

        [DisplayName("Смена")]
        public int Shift
        {
            [CompilerGenerated]
            get
            {
                return shift;
            }
            [CompilerGenerated]
            set
            {
                shift = value;
            }
        }

        /// <summary>
        /// Identifies the shift row, while Shift holds that shift's number for display.
        /// </summary>
        public Guid ShiftId
        {
            [CompilerGenerated]
            get
            {
                return shiftId;
            }
            [CompilerGenerated]
            set
            {
                shiftId = value;
            }
        }

        [DisplayName("Описание")]
        public string Notes
        {
            [CompilerGenerated]
            get
            {
                return notes;
            }
            [CompilerGenerated]
            set
            {
                notes = value;
            }
        }

        [DisplayName("Кассир")]
        public string Createdby
        {
            [CompilerGenerated]
            get
            {
                return createdby;
            }
            [CompilerGenerated]
            set
            {
                createdby = value;
            }
        }

        [DisplayName("Вид оплаты")]
        public string PaymentType
        {
            [CompilerGenerated]
            get
            {
                return paymentType;
            }
            [CompilerGenerated]
            set
            {
                paymentType = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SupplierPaymentModel()
        {
        }
    }
}
