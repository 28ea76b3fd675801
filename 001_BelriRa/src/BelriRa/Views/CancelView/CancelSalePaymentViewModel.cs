/*
 * Drives a screen that cancels a sale by paying its amount back. Load must run first: it fills
 * Model and Amount, which every other member reads. The Card setter then splits Amount between
 * card and cash. ValidatePayment checks the sale and the needed payment types.
 * CompleteCancellation writes the payment rows, the return batch operations and the closed state
 * under one transaction. Each database method opens its own context through DbContext, so between
 * calls the shared state is only Model, Amount, CustomerId, Note and the two payment backing
 * fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using LanvoLix;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Settings;
using LanvoLix.Models.UserAuthentification;
using BelriRa;
using BelriRa.Views;
using BelriRa.Views.SaleView;
using LanvoLix.Models.Documents.Sales;
using LanvoLix.Models;

namespace BelriRa.Views.CancelView
{
    class CancelSalePaymentViewModel : BaseViewModel
    {
        public SaleModel Model { get; set; }
        /// <summary>
        /// Its integer value is used as the PaymentTypes row Id for card payments, both when
        /// validating and when writing the card payment.
        /// </summary>
        public PaymentTypeEnum ByCardPaymentType { get; set; }
        /// <summary>
        /// Set from Model.Amount by Load; the Card setter and both sum checks balance the two
        /// payment parts against this total.
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// The "n" format adds group separators and two decimals by the current culture, followed
        /// by a fixed currency suffix.
        /// </summary>
        public string AmountDisplay => Model.Amount.ToString("n") + " сомонӣ";

        /// <summary>
        /// Only the Card setter writes both backing fields together; the Cash setter changes _cash
        /// alone, so HitBack can then differ from zero.
        /// </summary>
        private decimal _cash;
        private decimal _card;

        public CancelSalePaymentViewModel(ISynchronizeInvoke sync,
                                PaymentTypeEnum paymentTypeEnum) : base(sync)
        {
            ByCardPaymentType = paymentTypeEnum;
        }

        /// <summary>
        /// The sale with the given id must exist, since the result of FirstOrDefault is used
        /// without a null check; both author fields and the user id are overwritten with the given
        /// user.
        /// </summary>
        public void AssignUser(System.Guid id, AppUser appUser)
        {
            AppStateManager.CurrentShift(false);
            using (QuameniaKassaContext context = DbContext())
            {
                var sales = context.Sales.FirstOrDefault(x => x.Id == id);
                sales.CreatedBy = appUser.Name;
                sales.UpdatedBy = appUser.Name;
                sales.UserId = appUser.Id;
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Difference between what the two parts cover and Amount, rounded half to even; right
        /// after a Card change Cash plus Card equals Amount, so it is 0.
        /// </summary>
        public decimal HitBack => Math.Round(Cash + Card - Amount, 2, MidpointRounding.ToEven);

        public void ValidatePayment()
        {
            // Absolute values let the check work for negative amounts: with Amount -100, Card -30
            // and Cash -70 the sum of magnitudes is 100 and it passes.
            if (Math.Abs(Amount) > Math.Abs(Card) + Math.Abs(Cash))
            {
                throw new Exception("Суммы по оплатам (наличными и картой) не могут быть больше общей суммы к уплате/возврату");
            }
            using (QuameniaKassaContext db = DbContext())
            {
                // Takes the sale with the highest Number below this one; if that earlier sale is
                // dated after the local clock, the machine date is treated as wrong and the
                // cancellation is refused.
                Sale sale = (from x in db.Sales orderby x.Number descending select x).FirstOrDefault(x => x.Number < Model.Number);
                if (sale != null && sale.Date > System.DateTime.Now)
                {
                    throw new Exception("Сбой в настройках даты на ПК, проверьте, пожалуйста, входит ли дата чека в разрешенный лимит!" + Environment.NewLine + "Продажу нельзя отменить");
                }
                // First throws if the sale row no longer exists, unlike the FirstOrDefault lookup
                // above.
                Sale sale2 = (from x in db.Sales
                              where x.Id == Model.Id
                              select x).First<Sale>();
                if (sale2.SaleState == SaleState.Close)
                {
                    throw new Exception("Нельзя удалить фискализированный чек");
                }
                List<SaleItem> list = (from x in db.SaleItems
                                       where x.SaleId == Model.Id
                                       select x).ToList<SaleItem>();
                if (list.Count == 0)
                {
                    throw new Exception("Вы еще не добавили ни одного товара");
                }
                if (list.Any((SaleItem z) => z.Quantity == decimal.Zero))
                {
                    throw new Exception("Количество товаров по одной из позиций равно нулю");
                }
                // A payment type row must exist for a part that will be paid; cash uses the row
                // with Id 1.
                if (Card > 0m)
                {
                    PaymentType paymentType = (from x in db.PaymentTypes
                                               where x.Id == (int)this.ByCardPaymentType
                                               select x).FirstOrDefault<PaymentType>();
                    if (paymentType == null)
                    {
                        throw new Exception("Для оплаты банковской картой должен быть создан способ оплаты " + BelriRa.EnumHelper.ToDescription<PaymentTypeEnum>(this.ByCardPaymentType));
                    }
                }
                // Cash is only checked when card does not cover the whole Amount.
                if (Cash > 0m && Amount - Card > 0m)
                {
                    PaymentType paymentType2 = (from x in db.PaymentTypes
                                                where x.Id == 1
                                                select x).FirstOrDefault<PaymentType>();
                    if (paymentType2 == null)
                    {
                        throw new Exception("Для оплаты наличными должен быть создан способ оплаты " + BelriRa.EnumHelper.ToDescription<PaymentTypeEnum>(PaymentTypeEnum.Naqt));
                    }
                }
            }
        }

        internal void SaveFiscalReceiptInfo(FiscalReceipInfo fiscalReceiptInfo)
        {
            using (QuameniaKassaContext context = DbContext())
            {
                // If a receipt record for this sale already exists, the new record gets a fresh
                // random SaleId, so it no longer points at the sale.
                if (context.FiscalReceipInfos.FirstOrDefault(x => x.SaleId == fiscalReceiptInfo.SaleId) != null)
                {
                    fiscalReceiptInfo.SaleId = Guid.NewGuid();
                }
                context.FiscalReceipInfos.Add(fiscalReceiptInfo);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Puts a sale back into the Delay state with no notes, customer, payments or batch
        /// operations; it throws if the sale is already in Delay.
        /// </summary>
        internal void ClearSale()
        {
            using (QuameniaKassaContext db = DbContext())
            {
                Sale sale = (from x in db.Sales
                             where x.Id == Model.Id
                             select x).First();
                if (sale.SaleState == SaleState.Delay)
                {
                    throw new Exception("Невозможно очистить фискализированный чек");
                }
                sale.Notes = string.Empty;
                sale.SaleState = SaleState.Delay;
                sale.CustomerId = null;
                IQueryable<SalePayment> itemsToRemove = from x in db.SalePayments
                                                        where x.SaleId == Model.Id
                                                        select x;
                // Payments and batch operations are removed in the same SaveChanges as the state
                // change, so the sale and its rows change together.
                db.SalePayments.RemoveRange(itemsToRemove);
                IQueryable<BatchOperation> operationsToRemove = from x in db.BatchOperations
                                                                where x.DocId == Model.Id
                                                                select x;
                db.BatchOperations.RemoveRange(operationsToRemove);
                db.SaveChanges();
            }
        }

        public string Note { get; set; }

        public Guid? CustomerId { get; set; }

        public decimal Cash
        {
            // Reads round to two decimals; the stored value keeps full precision.
            get => System.Math.Round(_cash, 2);
            set
            {
                // Any positive value and any unchanged value are ignored, so Cash only takes zero
                // or negative values.
                if (_cash == value || value > 0)
                {
                    return;
                }
                _cash = value;
                RaisePropertyChanged(nameof(Cash));
                RaisePropertyChanged(nameof(Card));
                RaisePropertyChanged(nameof(HitBack));
            }
        }


        /// <summary>
        /// Card always keeps Amount minus Card in Cash, so the two parts add up to Amount.
        /// </summary>
        public decimal Card
        {
            get => System.Math.Round(_card, 2);
            set
            {
                if (_card == value)
                {
                    return;
                }
                // A positive entry is taken as paying everything by card.
                if (value > 0)
                {
                    _card = Amount;
                }
                else
                {
                    _card = value;
                }

                // When Amount is -100: Card -30 leaves _card at -30 and _cash at -70; Card -150
                // gives -100 - (-150) = 50 > 0, so _card becomes -100 and _cash 0. When Amount is
                // positive, this always sets _card to Amount.
                if (Amount - _card > 0)
                {
                    _card = Amount;
                }
                _cash = Amount - _card;
                RaisePropertyChanged(nameof(Cash));
                RaisePropertyChanged(nameof(Card));
                RaisePropertyChanged(nameof(HitBack));
            }
        }

        public void Load(Guid saleId)
        {
            using (QuameniaKassaContext db = DbContext())
            {
                // A missing sale, a closed sale and a sale without items are all refused; Model
                // and CustomerId are already set before the item check throws.
                Sale dbSale = db.Sales.FirstOrDefault(x => x.Id == saleId);
                if (dbSale == null)
                {
                    throw new Exception("Невозможно удалить указанный товар");
                }
                if (dbSale.SaleState == SaleState.Close)
                {
                    throw new Exception("Нельзя удалить фискализированный чек");
                }
                Model = new SaleModel
                {
                    UpdatedBy = dbSale.UpdatedBy,
                    Date = dbSale.Date,
                    Id = dbSale.Id,
                    ItemsCount = dbSale.ItemsCount,
                    Note = dbSale.Notes,
                    ReceiptState = dbSale.SaleState,
                    ShiftNumber = dbSale.ShiftNumber,
                    BuyAmount = dbSale.BuyAmount,
                    Amount = dbSale.SaleAmount,
                    VATAmount = dbSale.VATAmount,
                    Number = dbSale.Number,
                    ParentId = dbSale.ParentId,
                    CustomerId = dbSale.CustomerId
                };
                CustomerId = Model.CustomerId;
                if (!(from x in db.SaleItems
                      where x.SaleId == saleId
                      select x).Any())
                {
                    throw new Exception("Заказ пуст, отмена невозможна");
                }
            }
            // Amount is set only after the context closes and every check has passed.
            Amount = Model.Amount;

            // Listeners bound to the formatted amount or to Model are told to reread them.
            RaisePropertyChanged(nameof(AmountDisplay));
            RaisePropertyChanged(nameof(Model));
        }

        public void MarkAsFiscalized()
        {
            using (QuameniaKassaContext context = DbContext())
            {
                (from x in context.Sales
                 where x.Id == Model.Id
                 select x).FirstOrDefault().SaleState = SaleState.Close;
                context.SaveChanges();
            }
        }

        public void CompleteCancellation()
        {
            if (Math.Abs(Amount) > Math.Abs(Card) + Math.Abs(Cash))
            {
                throw new Exception("Суммы по оплатам (наличными и картой) не могут быть больше общей суммы к уплате/возврату");
            }
            using (QuameniaKassaContext db = DbContext())
            {
                Sale sale = (from x in db.Sales
                             where x.Id == Model.Id
                             select x).First<Sale>();
                if (sale.SaleState == SaleState.Close)
                {
                    throw new Exception("Нельзя удалить фискализированный чек");
                }
                if (sale.ItemsCount == 0)
                {
                    throw new Exception("Вы еще не добавили ни одного товара");
                }
                // The payment rows, batch operations and state changes become final only at Commit
                // at the end.
                System.Data.Entity.DbContextTransaction dbContextTransaction = db.Database.BeginTransaction();
                // The card part is written as given; with Amount -100 and Card -30 the card row
                // holds -30.
                if (Card < 0)
                {
                    SalePayment salePayment = new SalePayment();
                    salePayment.Id = Guid.NewGuid();
                    salePayment.SaleId = Model.Id;
                    PaymentType paymentType = (from x in db.PaymentTypes
                                               where x.Id == (int)this.ByCardPaymentType
                                               select x).FirstOrDefault<PaymentType>();
                    if (paymentType == null)
                    {
                        throw new Exception("В базе данных не хватает данных по способу оплаты \n " + BelriRa.EnumHelper.ToDescription<PaymentView>(PaymentView.BankCard));
                    }
                    salePayment.PaymentTypeId = paymentType.Id;
                    salePayment.Amount = Card;
                    db.SalePayments.Add(salePayment);
                    db.SaveChanges();
                }
                // The cash row stores Amount minus Card rather than Cash: with Amount -100 and
                // Card -30 it holds -70, so the two rows add up to Amount.
                if (Cash < 0 && Amount - Card < 0)
                {
                    SalePayment salePayment2 = new SalePayment();
                    salePayment2.Id = Guid.NewGuid();
                    salePayment2.SaleId = Model.Id;
                    PaymentType paymentType2 = (from x in db.PaymentTypes
                                                where x.Id == 1
                                                select x).FirstOrDefault<PaymentType>();
                    if (paymentType2 == null)
                    {
                        throw new Exception("В базе данных не хватает данных по способу оплаты \n " + BelriRa.EnumHelper.ToDescription<PaymentView>(PaymentView.Cash));
                    }
                    salePayment2.PaymentTypeId = paymentType2.Id;
                    salePayment2.Amount = Amount - Card;
                    db.SalePayments.Add(salePayment2);
                    db.SaveChanges();
                }
                List<SaleItem> list = (from x in db.SaleItems
                                       where x.SaleId == Model.Id
                                       select x).ToList<SaleItem>();
                // Each item gets a ReturnFromCustomer operation with the same Id and quantity,
                // tied to this sale through DocId; these are the rows ClearSale removes.
                foreach (SaleItem saleItem in list)
                {
                    BatchOperation batchOperation = new BatchOperation();
                    batchOperation.Id = saleItem.Id;
                    batchOperation.BatchId = saleItem.BatchId;
                    batchOperation.DocId = Model.Id;
                    batchOperation.DocType = LanvoLix.Models.DocType.ReturnFromCustomer;
                    batchOperation.IsActivated = true;
                    batchOperation.Quantity = saleItem.Quantity;
                    // The second assignment below replaces this one, so the stored TimeStamp is
                    // the local machine time.
                    batchOperation.TimeStamp = this.GetDatabaseTime();
                    batchOperation.IsActivated = true;
                    batchOperation.TimeStamp = System.DateTime.Now;
                    db.BatchOperations.Add(batchOperation);
                }
                sale.Notes = Note;
                sale.CustomerId = CustomerId;
                sale.SaleState = SaleState.Close;
                // The sale paid back is marked Returned, which the sales journal shows in red.
                if (sale.ParentId != null)
                    db.Sales.First(x => x.Id == sale.ParentId).SaleState = SaleState.Returned;
                // The sale date is taken from the database clock, not the local one.
                sale.Date = this.GetDatabaseTime();
                // A cancellation with no note stores the application version as its note.
                if (string.IsNullOrEmpty(sale.Notes))
                {
                    sale.Notes = BelriRa.Managers.AppLicenseManager.AppVersion;
                }
                db.SaveChanges();
                dbContextTransaction.Commit();
            }
        }
    }
}
