/*
 * View model for settling a stored sale at the till. Load reads the sale into Model and sets
 * Amount to what is due. Load_Payment fills PaymentAmounts with one entry per payment type.
 * HitBack compares the payments entered against Amount. Save_ and Save close the sale inside a
 * database transaction: they write SalePayment rows, activate the sale's batch operations and set
 * the state to Close. Load must run first, because nearly every other method reads Model.Id.
 */
using LanvoLix;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Documents.Sales;
using LanvoLix.Models.Promo;
using LanvoLix.Models.Settings;
using LanvoLix.Models.UserAuthentification;
using BelriRa.Managers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using LanvoLix.Models.Customers;

namespace BelriRa.Views.SaleView
{
    /// <summary>
    /// Holds the loaded sale, the payment entries and the note shared by the load, validation and
    /// save methods below.
    /// </summary>
    class SaleViewModel : BaseViewModel
    {
        /// <summary>
        /// The payment list starts empty rather than null, so TotalPayment and HitBack sum to zero
        /// before Load_Payment runs.
        /// </summary>
        public SaleViewModel(System.ComponentModel.ISynchronizeInvoke sync) : base(sync)
        {
            PaymentAmounts = new List<PaymentAmount>();
        }

        /// <summary>
        /// Snapshot of the sale row built by Load; it is replaced on each Load and is not written
        /// back directly.
        /// </summary>
        private SaleModel _Model;
        public SaleModel Model
        {
            get { return _Model; }
            set { _Model = value; }
        }

        private List<PaymentAmount> _PaymentAmounts;
        public List<PaymentAmount> PaymentAmounts
        {
            get
            {
                return _PaymentAmounts;
            }
            set
            {
                _PaymentAmounts = value;
            }
        }

        /// <summary>
        /// Sum of the amounts entered across all payment entries.
        /// </summary>
        public decimal TotalPayment => PaymentAmounts.Sum(a => a.Amount);

        /// <summary>
        /// Rebuilds the payment entries from the payment types table, one entry per row, discarding
        /// any amounts entered before.
        /// </summary>
        public void Load_Payment()
        {
            using (QuameniaKassaContext context = DbContext())
            {
                // The model keeps no document kind per payment type, so every payment type is
                // offered.
                var paymentTypes = context.PaymentTypes;
                PaymentAmounts.Clear();
                foreach (var paymentType in paymentTypes)
                {
                    var p = new PaymentAmount();
                    // The row's numeric Id is cast straight to the enum, so table ids and enum
                    // values must match; Save_ and Save cast back to find the row again.
                    p.PaymentType = (PaymentTypeEnum)paymentType.Id;
                    p.PaymentView = paymentType.PaymentView;
                    PaymentAmounts.Add(p);
                }
            }

            // List<T> raises no change events of its own, so the property notification is what
            // refreshes bindings after the rebuild.
            RaisePropertyChanged(nameof(PaymentAmounts));
        }

        /// <summary>
        /// Amount due, copied from Model.Amount at the end of Load and used by HitBack as the
        /// target the payments must meet.
        /// </summary>
        private decimal _Amount;
        public decimal Amount
        {
            get
            {
                return _Amount;
            }
            set
            {
                _Amount = value;
            }
        }

        public string AmountDisplay
        {
            get
            {
                // "0.##" drops trailing zeros, so 950.50 shows as "950.5" before the currency
                // suffix.
                return Model.Amount.ToString("0.##") + " сом";
            }
        }

        public string DiscountAmountDisplay
        {
            get
            {
                return Model.DiscountAmount.ToString("0.##") + " сом";
            }
        }

        public string Discount
        {
            get
            {
                // The percent format multiplies by 100, so a ratio of 0.1 shows as "10%".
                return Model.Discount.ToString("0.##%");
            }
        }

        /// <summary>
        /// Change owed to the buyer, rounded to two places. With payments of 1000 against 950.5
        /// due, HitBack is 49.5; a negative value means the payments fall short.
        /// </summary>
        public decimal HitBack => Math.Round(PaymentAmounts.Sum(a => a.Amount) - Amount, 2);


        private string _Note;
        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                _Note = value;
            }
        }

        /// <summary>
        /// Throws if the sale is missing, soft-deleted or has no item rows. The item check runs
        /// after Model is replaced, so that failure leaves the new Model in place but Amount
        /// unchanged.
        /// </summary>
        public void Load(Guid saleId)
        {
            using (var context = DbContext())
            {

                var sale = context.Sales.FirstOrDefault(a => a.Id == saleId);

                if (sale == null)
                {
                    throw new Exception("Ошибка загрузки продажи");
                }
                if (sale.SaleState == SaleState.Deleted)
                {
                    throw new Exception("Продажа удалена");
                }

                Model = new SaleModel
                {
                    UpdatedBy = sale.UpdatedBy,
                    Date = sale.Date,
                    Id = sale.Id,
                    ItemsCount = sale.ItemsCount,
                    Note = sale.Notes,
                    ReceiptState = sale.SaleState,
                    ShiftNumber = sale.ShiftNumber,
                    BuyAmount = sale.BuyAmount,
                    Amount = sale.SaleAmount,
                    VATAmount = sale.VATAmount,
                    Number = sale.Number,
                    DiscountAmount = sale.DiscountAmount,
                    CustomerId = sale.CustomerId
                };
                // The discount ratio is taken against the pre-discount total. A DiscountAmount of
                // 100 on a SaleAmount of 900 gives 100 / 1000 = 0.1. The zero check also avoids a
                // zero divisor when both amounts are zero.
                if (Model.DiscountAmount != decimal.Zero)
                {
                    Model.Discount = sale.DiscountAmount / (sale.SaleAmount + sale.DiscountAmount);
                }

                if (!context.SaleItems.Any(a => a.SaleId == saleId))
                {
                    throw new Exception("ошибка загрузки позиций");
                }

            }
            // Amount is set only after the context is disposed and every check has passed.
            Amount = Model.Amount;
            RaisePropertyChanged(nameof(AmountDisplay));
            RaisePropertyChanged(nameof(Discount));
        }
        /// <summary>
        /// Stamps the given user's name and id on the sale whose id equals the first argument. A
        /// missing sale makes the assignment throw.
        /// </summary>
        public void DeleteItem(Guid OperatorId, AppUser AppUser)
        {
            AppStateManager.CurrentShift(AppUser, true);
            using (var context = DbContext())
            {
                var sale = context.Sales.FirstOrDefault(a => a.Id == OperatorId);
                sale.UpdatedBy = AppUser.Name;
                sale.UserId = AppUser.Id;
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Reopens a sale for editing. It clears the notes and customer, sets the requested state
        /// (Open by default) and deletes every payment row recorded for the sale in one
        /// SaveChanges.
        /// </summary>
        internal void Reset(SaleState state = SaleState.Open)
        {
            using (var context = DbContext())
            {
                var sale = context.Sales.First(a => a.Id == Model.Id);

                if (sale.SaleState == SaleState.Open)
                {
                    throw new Exception("Продажа удалена");
                }

                sale.Notes = string.Empty;
                sale.SaleState = state;
                sale.CustomerId = default;
                var payments = context.SalePayments.Where(a => a.SaleId == Model.Id);
                context.SalePayments.RemoveRange(payments);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Soft delete: only the state changes, and the row and its items stay. Load, Save_, Save
        /// and CopySale then refuse the sale.
        /// </summary>
        public void Delete()
        {
            using (var context = DbContext())
            {
                var sale = context.Sales.FirstOrDefault(a => a.Id == Model.Id);
                sale.SaleState = SaleState.Deleted;
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Inserts the fiscal receipt record as given and saves it at once, outside any sale
        /// transaction.
        /// </summary>
        internal void SetFiscalData(FiscalReceipInfo fiscalReceipInfo)
        {
            using (var context = DbContext())
            {
                context.FiscalReceipInfos.Add(fiscalReceipInfo);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// First throws when no customer has the id, so callers get an exception rather than null.
        /// </summary>
        internal Customer GetCustomer(Guid id)
        {
            using (var context = DbContext())
            {
                return context.Customers.First(a => a.Id == id);
            }
        }

        /// <summary>
        /// Only runs checks and throws on the first failure. The state of the sale's items is not
        /// changed.
        /// </summary>
        public void CopySale()
        {
            using (var context = DbContext())
            {
                // Picks the sale with the next lower number; if its date is later than the local
                // clock, the clocks disagree and code 1 is raised.
                var sale = context.Sales.OrderByDescending(a => a.Number).FirstOrDefault(a => a.Number < Model.Number);

                if (sale != null && sale.Date > DateTime.Now)
                {
                    throw new Exception("Обратитесь в IT-отдел." + Environment.NewLine + "Код 1");
                }

                if (context.Sales.First(a => a.Id == Model.Id).SaleState == SaleState.Deleted)
                {
                    throw new Exception("Продажа удалена");
                }
                var saleItems = context.SaleItems.Where(c => c.SaleId == Model.Id).ToList();
                if (saleItems.Count == 0)
                {
                    throw new Exception("Код 2. Обратитесь в IT-отдел.");
                }

                // Code 3 rejects a sale that has any item with zero quantity.
                if (saleItems.Any(c => c.Quantity == 0))
                {
                    throw new Exception("Код 3. Обратитесь в IT-отдел.");
                }
            }
        }

        /// <summary>
        /// Closes a sale that must be paid exactly. Both signs of HitBack are rejected, so the
        /// payments must equal Amount to the cent.
        /// </summary>
        public void Save_()
        {
            if (HitBack < 0)
            {
                throw new Exception("Отсутствует сдача");
            }

            if (HitBack > 0)
            {
                throw new Exception("Сдача > 0");
            }

            using (var context = DbContext())
            {
                var sale = context.Sales.First(a => a.Id == Model.Id);
                if (sale.SaleState == SaleState.Deleted)
                {
                    throw new Exception("Продажа удалена");
                }
                if (sale.ItemsCount == 0)
                {
                    throw new Exception("Отсутствуют строки");
                }

                // From here, an exception before Commit leaves the payment rows, state change and
                // marketing scores uncommitted.
                var transaction = context.Database.BeginTransaction();


                // Entries of zero are skipped, so only payment types actually used get a
                // SalePayment row.
                foreach (var ps in PaymentAmounts.Where(a => a.Amount > 0))
                {
                    var salePayment = new SalePayment
                    {
                        Id = Guid.NewGuid(),
                        SaleId = Model.Id
                    };

                    // The payment type is looked up again by its id; an entry whose type row is
                    // gone stops the whole save.
                    var paymentType = context.PaymentTypes.FirstOrDefault(a => a.Id == (int)ps.PaymentType);

                    if (paymentType == null)
                    {
                        throw new Exception("Обратитесь в IT-отдел. Тичз провайдер оплат не загружен");
                    }

                    salePayment.PaymentTypeId = paymentType.Id;
                    salePayment.Amount = ps.Amount;

                    context.SalePayments.Add(salePayment);
                    context.SaveChanges();

                }

                // Every batch operation tied to this sale is activated with a local time stamp.
                var batchOperationns = context.BatchOperations.Where(c => c.DocId == Model.Id).ToList();

                foreach (var batchOperation in batchOperationns)
                {
                    batchOperation.IsActivated = true;
                    batchOperation.TimeStamp = DateTime.Now;
                }
                sale.Notes = Note;
                sale.SaleState = SaleState.Close;
                sale.CustomerId = Model.CustomerId;

                // The sale date is replaced at closing with the database server time. The batch operation
                // time stamps above use local DateTime.Now.
                sale.Date = GetDatabaseTime();

                // An empty note is replaced with the application version, so a closed sale never
                // keeps an empty note.
                if (string.IsNullOrEmpty(sale.Notes))
                {
                    sale.Notes = AppLicenseManager.AppVersion;
                }

                context.SaveChanges();

                // Runs on the same context before Commit, so the scores are committed or lost
                // together with the sale.
                SetMarketingScore(context);

                transaction.Commit();
            }
        }

        /// <summary>
        /// Closes a sale that may be paid only in part when a customer is attached. Unlike Save_,
        /// it keeps the existing sale date, stores installmentDays and computes no marketing
        /// scores.
        /// </summary>
        public void Save(int? installmentDays)
        {
            // Overpayment is not rejected here; underpayment is refused only when Model has no
            // customer.
            if (HitBack < 0)
            {
                if (!Model.CustomerId.HasValue)
                {
                    throw new Exception("Отсутствует сдача");
                }
            }

            using (var context = DbContext())
            {
                var sale = context.Sales.First(a => a.Id == Model.Id);
                if (sale.SaleState == SaleState.Deleted)
                {
                    throw new Exception("Продажа удалена");
                }
                if (sale.ItemsCount == 0)
                {
                    throw new Exception("Отсутствуют строки");
                }

                var transaction = context.Database.BeginTransaction();

                // The shortfall becomes its own payment row. With 1000 due and 600 entered,
                // HitBack is -400 and a 400 row of the type with id 80 is written.
                if (HitBack < 0)
                {
                    var salePayment = new SalePayment
                    {
                        Id = Guid.NewGuid(),
                        SaleId = Model.Id
                    };

                    var paymentType = context.PaymentTypes.FirstOrDefault(a => a.Id == 80);

                    if (paymentType == null)
                    {
                        throw new Exception("Обратитесь в IT-отдел. Тичз провайдер оплат не загружен" + EnumHelper.ToDescription(PaymentTypeEnum.Credit) + "не загружен");
                    }

                    salePayment.PaymentTypeId = paymentType.Id;
                    salePayment.Amount = Math.Abs(HitBack);

                    context.SalePayments.Add(salePayment);
                    context.SaveChanges();

                }

                // Unlike Save_, entries with zero amounts are written too, so each payment type
                // gets a row.
                foreach (var ps in PaymentAmounts)
                {
                    var salePayment = new SalePayment
                    {
                        Id = Guid.NewGuid(),
                        SaleId = Model.Id
                    };

                    var paymentType = context.PaymentTypes.FirstOrDefault(a => a.Id == (int)ps.PaymentType);
                    if (paymentType == null)
                    {
                        throw new Exception("Обратитесь в IT-отдел. Тичз провайдер оплат не загружен");
                    }

                    salePayment.PaymentTypeId = paymentType.Id;
                    salePayment.Amount = ps.Amount;

                    context.SalePayments.Add(salePayment);
                    context.SaveChanges();
                }

                var batchOperationns = context.BatchOperations.Where(c => c.DocId == Model.Id).ToList();

                foreach (var batchOperation in batchOperationns)
                {
                    batchOperation.IsActivated = true;
                    batchOperation.TimeStamp = DateTime.Now;
                }

                sale.Notes = Note;
                sale.SaleState = SaleState.Close;
                sale.CustomerId = Model.CustomerId;
                sale.InstallmentDays = installmentDays;

                if (string.IsNullOrEmpty(sale.Notes))
                {
                    sale.Notes = AppLicenseManager.AppVersion;
                }

                context.SaveChanges();

                transaction.Commit();
            }
        }

        /// <summary>
        /// Gives each sale item a score from the first matching active product point, then stores
        /// the sale's total. It saves on the caller's context and relies on the caller's
        /// transaction.
        /// </summary>
        public void SetMarketingScore(QuameniaKassaContext context)
        {
            // A point is active from dateFrom through dateTo; a default dateTo means it has no end
            // date.
            var productPoints = context.ProductPoints.Where(a => a.IsHidden == false && a.dateFrom <= DateTime.Today && (a.dateTo >= DateTime.Today || a.dateTo == default)).ToList();
            if (productPoints == null)
            {
                return;
            }
            var saleItems = context.SaleItems.Where(c => c.SaleId == Model.Id).ToList();
            var sale = context.Sales.First(a => a.Id == Model.Id);
            foreach (var saleItem in saleItems)
            {
                // Matching goes from most to least specific: supply item with this branch, supply
                // item with no branch, product with this branch and no supply item, then product
                // with neither.
                var productPoint = productPoints.FirstOrDefault(a => a.SupplyItemId == saleItem.SupplyItemId && a.BranchId == AppStateManager.BranchId);

                if (productPoint == null)
                {
                    productPoint = productPoints.FirstOrDefault(a => a.SupplyItemId == saleItem.SupplyItemId && a.BranchId == null);
                }
                if (productPoint == null)
                {
                    productPoint = productPoints.FirstOrDefault(a => a.ProductId == saleItem.ProductId && a.BranchId == AppStateManager.BranchId && a.SupplyItemId == null);
                }
                if (productPoint == null)
                {
                    productPoint = productPoints.FirstOrDefault(a => a.ProductId == saleItem.ProductId && a.BranchId == null && a.SupplyItemId == null);
                }
                if (productPoint != null)
                {
                    // A fixed point is paid per unit: 5 points times quantity 3 gives 15. Any
                    // other type is a percentage of the sold amount: 5 on 200 gives 10.
                    if (productPoint.PointType == PointType.Fixed)
                    {
                        saleItem.MarketingScore = productPoint.Point.GetValueOrDefault() * saleItem.Quantity;

                    }
                    else
                    {
                        saleItem.MarketingScore = productPoint.Point.GetValueOrDefault() * saleItem.SoldAmount / 100;
                    }
                }
            }
            // Items with no matching point keep their stored score, which still counts toward this
            // total.
            sale.MarketingScoreAmount = saleItems.Sum(a => a.MarketingScore);
            context.SaveChanges();
        }
    }
}
