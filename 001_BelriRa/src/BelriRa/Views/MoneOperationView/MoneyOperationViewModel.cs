/*
 * Lists and records money operations. MoneyOperationViewModel loads operations in a date range
 * into flat MoneyOperationModel rows, adding the shift number and the type and payment type names.
 * MoneyOperationDetailViewModel fills the lookup lists for a new operation. RefreshDate checks the
 * entered fields, and Save stamps the operation and inserts it. Each load replaces its list and
 * then raises a change notification for it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Newtonsoft.Json;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Refs;

namespace BelriRa.Views.MoneOperationView
{
    public class MoneyOperationViewModel: BaseViewModel
    {
        /// <summary>
        /// Both dates start at today, so the first LoadItems lists only today's operations.
        /// </summary>
        public MoneyOperationViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
            DateTill = DateTime.Today;
            DateFrom = DateTime.Today;
        }

        public List<MoneyOperationModel> Items { get; set; }

        public DateTime DateFrom { get; set; }
        public DateTime DateTill { get; set; }

        /// <summary>
        /// Money operations dated from DateFrom through the whole day of DateTill, newest first.
        /// </summary>
        public void LoadItems()
        {
            // The upper bound is midnight after DateTill and is exclusive. For example, DateTill 5
            // March 14:00 gives till 6 March 00:00, so all of 5 March is included. DateFrom is
            // compared as is, including any time part.
            var till = DateTill.Date.AddDays(1);
            using (var context = DbContext())
            {
                // Shifts is an inner join, so an operation with no matching shift is left out.
                // Types and payment types are left joins through DefaultIfEmpty, so operations
                // without a match are still listed. Rows are newest first, and a tie on date puts
                // the higher number first.
                Items = (from m in context.MoneyOperations
                         where m.Date >= DateFrom && m.Date < till
                         join s in context.Shifts on m.ShiftId equals s.Id
                         join t in context.MoneyOperationTypes on m.TypeId equals t.Id into types
                         from t in types.DefaultIfEmpty()
                         join p in context.PaymentTypes on m.PaymentTypeId equals p.Id into payTypes
                         from p in payTypes.DefaultIfEmpty()
                         orderby m.Date descending, m.Number descending
                         select new MoneyOperationModel
                         {
                             Id = m.Id, ShiftId = m.ShiftId, ShiftNumber = s.Number, TypeId = m.TypeId, Number = m.Number, Date = m.Date,
                             AmountIn = m.AmountIn, AmountOut = m.AmountOut, Notes = m.Notes, UserId = m.UserId, CreatedBy = m.CreatedBy,
                             CreatedAt = m.CreatedAt, PaymentTypeId = m.PaymentTypeId, PaymentType = p.Name, OperationType = t.Name,
                         }).ToList();
            }
            // Items has a plain setter, so this explicit notification is what tells bindings that
            // the list was replaced.
            RaisePropertyChanged(nameof(Items));
        }
    }

    public class MoneyOperationDetailViewModel : BaseViewModel
    {
        public MoneyOperationDetailViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
            // A new operation defaults to today's date; every other field keeps its default until
            // the form fills it.
            Model = new MoneyOperation() { Date = DateTime.Today};
        }

        public MoneyOperation Model { get; set; }

        public List<MoneyOperationType> MoneyOperationTypes { get; set; }

        public List<LanvoLix.Models.Settings.PaymentType> PaymentTypes { get; set; }

        public void LoadPaymentType()
        {
            using (var context = DbContext())
            {
                // Payment types with ids 60 and 80 are left out of the choice list.
                PaymentTypes = context.PaymentTypes.Where(x => x.Id != 60 && x.Id != 80).ToList();
            }

            RaisePropertyChanged(nameof(PaymentTypes));
        }

        public void LoadOperationTypes()
        {
            using (var context = DbContext())
            {
                // Hidden operation types are left out, and the rest are sorted by name for
                // display.
                MoneyOperationTypes = context.MoneyOperationTypes.Where(x => x.IsHidden == false)
                    .OrderBy(x => x.Name)
                    .ToList();
            }

            RaisePropertyChanged(nameof(MoneyOperationTypes));
        }

        internal void RefreshDate()
        {
            // The checks run in order and throw on the first failure, so only one message reaches
            // the user. A zero in both amounts fails first, then a type id of 0, then a payment
            // type id of 0.
            if (Model.AmountOut == 0 && Model.AmountIn == 0)
            {
                throw new Exception("Введите сумму оплаты!");
            }

            if (Model.TypeId == 0)
            {
                throw new Exception("Выберите тип операции!");
            }

            if (Model.PaymentTypeId == 0)
            {
                throw new Exception("Выберите вид оплаты!");
            }
        }

        public void Save()
        {
            using (var context = DbContext())
            {
                this.Model.Id = Guid.NewGuid();
                this.Model.CreatedBy = AppStateManager.User.Name;
                this.Model.CreatedAt = DateTime.UtcNow;
                int number = 0;

                var shift = AppStateManager.CurrentShift(true);

                // The number is one past the highest number across all operations, not per shift.
                // A highest of 41 gives 42, and an empty table gives 1.
                if (context.MoneyOperations.OrderByDescending(x => x.Number).FirstOrDefault() is MoneyOperation last)
                {
                    number = last.Number + 1;
                }
                else
                {
                    number = 1;
                }

                this.Model.Number = number;
                // The operation is bound to the shift returned by
                // AppStateManager.CurrentShift(true), and it starts marked as not synced.
                this.Model.ShiftId = shift.Id;
                this.Model.IsSynced = false;

                context.MoneyOperations.Add(this.Model);
                context.SaveChanges();
            }
        }
    }

    /// <summary>
    /// Flat row for the operation list; the DisplayName attributes supply the captions for the
    /// labelled properties.
    /// </summary>
    public class MoneyOperationModel
    {
        public Guid Id { get; set; }

        public Guid ShiftId { get; set; }

        [DisplayName("Смена")]
        public int ShiftNumber { get; set; }

        public int TypeId { get; set; }

        [DisplayName("Номер")]
        public int Number { get; set; }

        [DisplayName("Дата")]
        public DateTime Date { get; set; }

        [DisplayName("Приход")]
        public decimal AmountIn { get; set; }

        [DisplayName("Расход")]
        public decimal AmountOut { get; set; }

        [DisplayName("Описание")]
        public string Notes { get; set; }

        public Guid? UserId { get; set; }

        [DisplayName("Пользователь")]
        public string CreatedBy { get; set; }

        [DisplayName("Создан")]
        public DateTime CreatedAt { get; set; }

        public int PaymentTypeId { get; set; }

        [DisplayName("Вид оплаты")]
        public string PaymentType { get; set; }

        /// <summary>
        /// Only the query in this assembly sets OperationType, because its setter is internal.
        /// </summary>
        [DisplayName("Тип")]
        public string OperationType { get; internal set; }
    }
}
