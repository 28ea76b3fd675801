/*
 * Builds shift summaries for display and writes shift opening, closing and encashment to the
 * database. CreateModel queries a shift's paid sales, sums their payments per payment type and
 * document type, and counts the documents. LoadModel and LoadShiftByUser publish the result
 * through Model or ModelByUser and raise change notifications. CloseShift recomputes the totals
 * for Model's shift and stores them with the closing cash and note, so Model must already hold the
 * shift Id and the values entered; CheckForClose holds the pre-close checks, and CloseShift does
 * not call it.
 */
using LanvoLix.Models;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Settings;
using System;
using System.ComponentModel;
using System.Linq;

namespace BelriRa.Views.ShiftView
{
    public class ShiftDetailViewModel : BaseViewModel
    {
        private ShiftModel model;
        private ShiftModel modelByUser;
        /// <summary>
        /// Both placeholders get a close time, so IsShiftOpened reads false until a real shift is
        /// loaded.
        /// </summary>
        public ShiftDetailViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
            model = new ShiftModel
            {
                CloseDateTime = DateTime.Now
            };

            modelByUser = new ShiftModel
            {
                CloseDateTime = DateTime.Now
            };
        }

        public bool IsShiftOpened => !Model.CloseDateTime.HasValue;

        public ShiftModel Model { get => model; set => model = value; }

        public ShiftModel ModelByUser { get => modelByUser; set => modelByUser = value; }

        /// <summary>
        /// This reads Model.IsOpen, while IsShiftOpened reads CloseDateTime.
        /// </summary>
        public string DisplayText { get => $"Информация о смене: Смена #{Model.ShiftNumber} {(Model.IsOpen ? "[Открыт]" : "[Закрыт]")}"; }

        /// <summary>
        /// Fills Model from the shift given, or from the current shift when none is given.
        /// </summary>
        public void LoadModel(Shift shift)
        {
            // When both the argument and the current shift are null, CreateModel returns an empty
            // closed placeholder.
            Model = CreateModel(shift ?? AppStateManager.CurrentShift(false), null);
            RaisePropertyChanged(nameof(Model));
        }

        /// <summary>
        /// Fills ModelByUser from the current shift with the signed-in cashier's documents only.
        /// </summary>
        public void LoadShiftByUser()
        {
            ModelByUser = CreateModel(AppStateManager.CurrentShift(false), AppStateManager.User.Name);
            RaisePropertyChanged(nameof(ModelByUser));
        }

        /// <summary>
        /// The shift's paid documents (closed or checked sales, returned sales and returns), their
        /// payments summed by payment type and document type; returns are taken off the totals.
        /// </summary>
        private ShiftModel CreateModel(Shift shift, string user)
        {
            // A missing shift yields zero counts and a close time, so views show it as closed.
            if (shift == null)
                return new ShiftModel { CloseDateTime = DateTime.Now };

            using (var context = DbContext())
            {
                // A null user means no filter on the creator. Open sales are left out. This query
                // is deferred, so the payment query and the document query below each run it
                // against the database inside the same context.
                var sales = context.Sales.Where(s => s.ShiftId == shift.Id && (user == null || s.CreatedBy == user)
                    && (s.SaleState == SaleState.Close || s.SaleState == SaleState.Checked || s.SaleState == SaleState.Returned));
                // The grouping key includes SaleType, so one payment type can give two rows, for
                // example Cash for sales and Cash for returns. Amounts stay positive here, and the
                // sign is applied afterwards.
                var payments = (from p in context.SalePayments
                                join s in sales on p.SaleId equals s.Id
                                join t in context.PaymentTypes on p.PaymentTypeId equals t.Id
                                group p by new { p.PaymentTypeId, t.Name, t.PaymentView, s.SaleType } into g
                                select new { g.Key.PaymentTypeId, g.Key.Name, g.Key.PaymentView, g.Key.SaleType, Amount = g.Sum(x => x.Amount) }).ToList();
                var documents = sales.Select(s => new { s.Date, s.SaleType }).ToList();
                // Min and Max are guarded because they throw on an empty list. With Cash sales of
                // 500, Cash returns of 120 and Card sales of 300, TotalAmount is 680 and
                // CashAmount is 380. SalesCount counts every non-return document, including
                // returned sales.
                return new ShiftModel
                {
                    Id = shift.Id,
                    ShiftNumber = shift.Number,
                    OpenDateTime = shift.OpenedAt,
                    CloseDateTime = shift.ClosedAt,
                    OpenUser = shift.OpenedBy,
                    CloseUser = shift.ClosedBy,
                    Note = shift.Notes,
                    BeginAmountInCash = shift.CashAtOpening,
                    CashAtOpening = shift.CashAtOpening,
                    EndAmountInCash = shift.CashAtClosing,
                    CashAtClosing = shift.CashAtClosing,
                    Encashment = shift.Incashment,
                    SalesCount = documents.Count(d => d.SaleType != SaleType.ReturnFromCustomer),
                    ReturnCount = documents.Count(d => d.SaleType == SaleType.ReturnFromCustomer),
                    FirstReceiptDate = documents.Count == 0 ? (DateTime?)null : documents.Min(d => d.Date),
                    LastReceiptDate = documents.Count == 0 ? (DateTime?)null : documents.Max(d => d.Date),
                    ShiftPaymentModels = payments.Select(p => new ShiftPaymentModel { Id = p.PaymentTypeId, PaymentType = p.Name, Amount = p.Amount, SaleType = p.SaleType, GroupName = EnumHelper.ToDescription(p.SaleType) }).ToList(),
                    TotalAmount = payments.Sum(p => p.SaleType == SaleType.ReturnFromCustomer ? -p.Amount : p.Amount),
                    CashAmount = payments.Where(p => p.PaymentView == PaymentView.Cash).Sum(p => p.SaleType == SaleType.ReturnFromCustomer ? -p.Amount : p.Amount),
                };
            }
        }

        /// <summary>
        /// Closes the loaded shift with the cash and note entered in the close dialog, and stores
        /// the shift's payment totals by payment type.
        /// </summary>
        public void CloseShift()
        {
            // The stub carries only the Id, and only the counts and payment totals of the result
            // are used.
            var totals = CreateModel(new Shift { Id = Model.Id }, null);
            using (var context = DbContext())
            {
                // First throws if Model.Id is not stored.
                var shift = context.Shifts.First(p => p.Id == Model.Id);
                shift.ClosedAt = DateTime.Now;
                shift.ClosedBy = AppStateManager.User.Name;
                // The closing cash and note come from Model, as entered in the dialog, not from
                // totals.
                shift.CashAtClosing = Model.EndAmountInCash;
                shift.Notes = Model.Note;
                shift.SalesCount = totals.SalesCount;
                shift.TotalRevenue = totals.TotalAmount;
                // The rows are regrouped by payment type alone, which merges sale and return rows
                // with their signs: Cash 500 sale and 120 return store 380.
                foreach (var payment in totals.ShiftPaymentModels.GroupBy(p => p.Id))
                {
                    var amount = payment.Sum(p => p.SaleType == SaleType.ReturnFromCustomer ? -p.Amount : p.Amount);
                    // An existing row is updated in place, so closing again does not add duplicate
                    // payment rows.
                    var shiftPayment = context.ShiftPayments.FirstOrDefault(a => a.ShiftId == shift.Id && a.PaymentTypeId == payment.Key);
                    if (shiftPayment == null)
                        context.ShiftPayments.Add(new ShiftPayment { Id = Guid.NewGuid(), ShiftId = shift.Id, PaymentTypeId = payment.Key, Amount = amount });
                    else
                        shiftPayment.Amount = amount;
                }
                // A single SaveChanges commits the shift and all of its payment rows together.
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Creates and saves a new shift from Model's opening cash and note, after checking that
        /// the current shift is closed.
        /// </summary>
        public void OpenShift()
        {
            var previousShift = AppStateManager.CurrentShift(false);
            using (var context = DbContext())
            {
                if (previousShift != null && previousShift.ClosedAt == null)
                {
                    throw new Exception($"Вы не можете открыть новую смену, перед этим закройте предыдущую открытую смену #{previousShift.Number}\r\nПосле закрывайте свою новую смену #{previousShift.Number}");
                }

                // When previousShift is null, the lifted comparison is false and the clock check
                // is skipped.
                if (previousShift?.OpenedAt > DateTime.Now)
                {
                    throw new Exception("Ваше системное время устройства установлено неверно!" + Environment.NewLine + "Пожалуйста выставите правильную дату на ваше утсройство.");
                }

                // The next number is the highest stored Number plus one. An empty table gives
                // null, so the first shift gets 1.
                var lastShift = context.Shifts.OrderByDescending(p => p.Number).FirstOrDefault();
                var shiftNumber = lastShift?.Number + 1;
                // Model.Id is replaced, so later CloseShift, CheckForClose and SaveIncashment act
                // on the new shift.
                Model.Id = Guid.NewGuid();
                var entity = new Shift
                {
                    CashAtOpening = Model.BeginAmountInCash,
                    Id = Model.Id,
                    OpenedAt = DateTime.Now,
                    Number = shiftNumber ?? 1,
                    OpenedBy = AppStateManager.User.Name,
                    Notes = Model.Note,
                };
                context.Shifts.Add(entity);
                context.SaveChanges();
            }
        }

        public void CheckForClose()
        {
            using (var context = DbContext())
            {
                // Any sale still Open on Model's shift blocks closing.
                if (context.Sales.Any(p => p.ShiftId == Model.Id && (int)p.SaleState == (int)SaleState.Open))
                {
                    throw new Exception("Закрыть смену не возможно, на этой смене есть не закрытые документы!");
                }

                var shift = context.Shifts.FirstOrDefault(p => p.Id == Model.Id);
                // If the shift is not found, the clock check is skipped.
                if (shift != null && shift.OpenedAt > DateTime.Now)
                {
                    throw new Exception("Ваше системное время устройства установлено неверно!" + Environment.NewLine + "Пожалуйста выставите правильную дату на ваше утсройство.");
                }
            }
        }

        internal void SaveIncashment(decimal amount)
        {
            using (var context = DbContext())
            {
                // This overwrites rather than adds to the stored amount and expects Model.Id to
                // exist. Model.Encashment keeps its old value until the shift is reloaded.
                context.Shifts.FirstOrDefault(p => p.Id == Model.Id).Incashment = amount;
                context.SaveChanges();
            }
        }

        public void LoadModelById(Guid shiftGuid)
        {
            Shift shift = null;
            // An unknown id leaves shift null, and LoadModel then falls back to the current shift.
            using (var context = DbContext())
                shift = context.Shifts.FirstOrDefault(p => p.Id == shiftGuid);

            LoadModel(shift);
        }
    }
}
