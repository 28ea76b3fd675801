/*
 * View model for the payment step of one sale. Load reads the sale into Model and sets Amount,
 * which the Cash and Card splits and the change figure are measured against. ValidateSale checks
 * the stored sale and the payment-type rows before a payment is written. ConfirmPayment or
 * ConfirmWithDebt then writes the payment rows and closes the sale inside one database
 * transaction. Later calls attach online-payment and fiscal-receipt data, and UpdateFailStatus
 * removes those rows and puts the sale back into a chosen state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using LanvoLix;
using LanvoLix.Models;
using LanvoLix.Models.Customers;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Documents.Sales;
using LanvoLix.Models.Promo;
using LanvoLix.Models.Settings;
using LanvoLix.Models.UserAuthentification;
using BelriRa;
using BelriRa.Managers;
using BelriRa.OnlinePayment;
using BelriRa.Views;
using BelriRa.Views.SaleView;

namespace BelriRa.Views.SaleView
{
	internal class SalePaymentViewModel : BaseViewModel
	{
		/// <summary>
		/// Unrounded cash part; the Cash getter rounds it to two decimals. The Card setter
		/// overwrites it with whatever is left of Amount.
		/// </summary>
		private decimal _cash;

		private decimal _card;

		/// <summary>
		/// The first argument goes to the base class. The second is the payment type used whenever
		/// a card row is written or looked up.
		/// </summary>
		public SalePaymentViewModel(ISynchronizeInvoke a, PaymentTypeEnum b) : base(a)
		{
			ByCardPaymentType = b;
		}

        public SaleModel Model
		{
			get;
			set;
		}

		public PaymentTypeEnum ByCardPaymentType
		{
			get;
			set;
		}

		/// <summary>
		/// Total to be paid, copied from Model.Amount by Load. The Card setter clamps against it,
		/// so Load has to run before Card is set.
		/// </summary>
		public decimal Amount
		{
			get;
			set;
		}

		public bool IsCorparate
		{
			get;
			set;
		}

		public bool IsSocial
		{
			get;
			set;
		}

		public string Pin
		{
			get;
			set;
		}

		public string RRN
		{
			get;
			set;
		}

        public string AmountDisplay
		{
			get
			{
				// Formats the amount with grouped thousands and two decimals, then appends a fixed
				// suffix.
				return Model.Amount.ToString("# ### ### ##0.00") + " ختص";
			}
		}

		public string DiscountAmountDisplay
		{
			get
			{
				return Model.DiscountAmount.ToString("# ### ### ##0.00") + " ختص";
			}
		}

        public string Discount
		{
			get
			{
				// Model.Discount is a fraction that Load computes, so 0.1 is shown as "10%".
				return Model.Discount.ToString("#0.##%");
			}
		}

        public decimal Cash
		{
			get
			{
				return Math.Round(_cash, 2);
			}
			// Setting cash leaves the card part as it is. Cash may therefore exceed the amount
			// still owed, and HitBack then shows the excess.
			set
			{
				if (_cash == value)
				{
					return;
				}
				_cash = value;

                RaisePropertyChanged("Cash");
                RaisePropertyChanged("HitBack");
                RaisePropertyChanged("ByCardPaymentType");
            }
		}

		public decimal Card
		{
			get
			{
				return Math.Round(_card, 2);
			}
			set
			{
				// Negative values are ignored. The equality test runs on the raw value, before any
				// clamping.
				if (_card == value || value < 0m)
				{
					return;
				}
				_card = value;
				// A card part larger than Amount is cut down to Amount. With Amount 100, setting
				// 150 stores 100 and leaves cash at 0.
				if (Amount - _card < 0m)
				{
					_card = Amount;
				}
				// Cash is always recomputed as the remainder. With Amount 100 and Card 30, Cash
				// becomes 70.
				_cash = (Amount - _card);
				RaisePropertyChanged("Cash");
				RaisePropertyChanged("HitBack");
				RaisePropertyChanged("ByCardPaymentType");
			}
		}

		public decimal HitBack
		{
			get
			{
				// Change to hand back, rounded with banker's rounding. For example, Amount 87.50,
				// Cash 100 and Card 0 give 12.50. The result is negative while the payment is
				// short.
				return Math.Round(Cash + Card - Amount, 2, MidpointRounding.ToEven);
			}
		}

		public string Note
		{
			get;
			set;
		}

		public void Load(Guid saleId)
		{
			// Each database call in this class opens its own short-lived context from DbContext().
			using (QuameniaKassaContext quameniaKassaContext = DbContext())
			{
				Sale sale = quameniaKassaContext.Sales.FirstOrDefault((Sale x) => x.Id == saleId);
				if (sale == null)
				{
					throw new Exception("Счет не существует !!! Пожалуйста закройте и попробуйте еще раз.");
				}
				if (sale.SaleState == SaleState.Deleted)
				{
					throw new Exception("Счет был удален !!! Пожалуйста закройте и попробуйте еще раз.");
				}
				// Model is replaced before the item check below, so a sale with no items still
				// leaves Model filled in, but Amount is not updated.
				Model = new SaleModel();
				Model.UpdatedBy = sale.UpdatedBy;
				Model.Date = sale.Date;
				Model.Id = sale.Id;
				Model.ItemsCount = sale.ItemsCount;
				Model.Note = sale.Notes;
				Model.ReceiptState = sale.SaleState;
				Model.ShiftNumber = sale.ShiftNumber;
				Model.BuyAmount = sale.BuyAmount;
				Model.Amount = sale.SaleAmount;
				Model.VATAmount = sale.VATAmount;
				Model.Number = sale.Number;
				Model.DiscountAmount = sale.DiscountAmount;
				Model.CustomerId = sale.CustomerId;
				Model.UserId = sale.UserId;
				if (Model.DiscountAmount != 0m)
				{
					// Rebuilds the discount as a share of the pre-discount total. SaleAmount 90
					// with DiscountAmount 10 gives 10 / 100 = 0.1. The guard skips the division
					// when there is no discount.
					Model.Discount = sale.DiscountAmount / (sale.SaleAmount + sale.DiscountAmount);
				}
				if (!quameniaKassaContext.SaleItems.Any((SaleItem x) => x.SaleId == saleId))
				{
					throw new Exception("Счет не имеет товары !!! Пожалуйста закройте и попробуйте еще раз.");
				}
			}
			Amount = Model.Amount;
			RaisePropertyChanged();
			RaisePropertyChanged("ItemsSourse");
		}

		/// <summary>
		/// Resets a sale that is not Open to state a (Open by default). It clears the notes and
		/// customer and removes every payment row and fiscal receipt row of the sale, all in one
		/// SaveChanges. First throws if Model.Id is no longer stored.
		/// </summary>
		internal void UpdateFailStatus(SaleState a = SaleState.Open)
		{
			using (QuameniaKassaContext quameniaKassaContext = DbContext())
			{
				Sale sale = quameniaKassaContext.Sales.First((Sale x) => x.Id == Model.Id);
				// An Open sale is refused, so this only undoes a sale that had already moved to
				// another state.
				if (sale.SaleState == SaleState.Open)
				{
					throw new Exception("Счет не в состоянии обработки !!! Пожалуйста закройте и попробуйте еще раз.");
				}
				sale.SaleState = a;
				sale.Notes = string.Empty;
				sale.CustomerId = null;
				quameniaKassaContext.SalePayments.RemoveRange(from x in quameniaKassaContext.SalePayments
				where x.SaleId == Model.Id
				select x);
				quameniaKassaContext.FiscalReceipInfos.RemoveRange(from x in quameniaKassaContext.FiscalReceipInfos
				where x.SaleId == Model.Id
				select x);
				quameniaKassaContext.SaveChanges();
			}
		}

		public void AssignUser(Guid a, AppUser b, bool c)
		{
			// The current shift is requested for the user before the sale row is changed.
			AppStateManager.CurrentShift(b, true);
			using (QuameniaKassaContext quameniaKassaContext = DbContext())
			{
				Sale sale = quameniaKassaContext.Sales.FirstOrDefault((Sale x) => x.Id == a);
				// c decides whether the creator is overwritten as well; the updater and UserId are
				// always set to b.
				if (c)
				{
					sale.CreatedBy = b.Name;
				}
				sale.UpdatedBy = b.Name;
				sale.UserId = new Guid?(b.Id);
				quameniaKassaContext.SaveChanges();
			}
		}

		internal Customer GetCustomer(Guid a)
		{
			Customer result;
			using (QuameniaKassaContext quameniaKassaContext = DbContext())
			{
				// First throws when no customer has this id, so callers get an exception rather
				// than null.
				result = quameniaKassaContext.Customers.First((Customer x) => x.Id == a);
			}
			return result;
		}

		public void ValidateSale()
		{
			using (QuameniaKassaContext quameniaKassaContext = DbContext())
			{
				// Takes the sale with the highest Number below this one. If that sale is dated
				// after the local clock, the clock is judged to be behind and the payment is
				// refused.
				Sale sale = (from x in quameniaKassaContext.Sales
				orderby x.Number descending
				select x).FirstOrDefault((Sale x) => x.Number < Model.Number);
				if (sale != null && sale.Date > DateTime.Now)
				{
					throw new Exception("Години компютри ноѓроннамшё !!! Санаю аз таърих." + Environment.NewLine + "Пўшеда кардани калиди муаммаро интизор шавел.");
				}
				if (quameniaKassaContext.Sales.First((Sale x) => x.Id == Model.Id).SaleState == SaleState.Deleted)
				{
					throw new Exception("Счет был удален !!! Пожалуйста закройте и попробуйте еще раз.");
				}
				List<SaleItem> list = quameniaKassaContext.SaleItems.Where((SaleItem x) => x.SaleId == Model.Id).ToList<SaleItem>();
				if (list.Count == 0)
				{
					throw new Exception("Моли барои амалиёт мавҷуд нест");
				}
				// A line with zero quantity blocks payment even when other lines are valid.
				if (list.Any((SaleItem a) => a.Quantity == 0m))
				{
					throw new Exception("Бинг бруцҳани маҳбаб.");
				}
				// A card part needs a stored payment-type row whose id equals the card payment
				// type.
				if (Card > 0m)
				{
					if (quameniaKassaContext.PaymentTypes.FirstOrDefault((PaymentType x) => (int)x.Id == (int)ByCardPaymentType) == null)
					{
						throw new Exception("Маълумотҳо намерасонанд" + EnumHelper.ToDescription(ByCardPaymentType) + "");
					}
				}
				// Cash needs payment-type row 1. The condition is the same one ConfirmPayment uses
				// before writing a cash row.
				if (Cash > 0m && Amount - Card > 0m && quameniaKassaContext.PaymentTypes.FirstOrDefault((PaymentType x) => x.Id == 1) == null)
				{
					throw new Exception("Маълумотҳо намерасонанд" + EnumHelper.ToDescription(PaymentTypeEnum.Naqt) + "");
				}
			}
		}

		public void ConfirmPayment()
		{
			// Refuses a short payment; overpayment is allowed. ConfirmWithDebt is the variant that
			// lets a known customer owe the rest.
			if (Amount > Card + Cash)
			{
				throw new Exception("Выберите способ оплаты для этой продажи.");
			}
			using (QuameniaKassaContext quameniaKassaContext = DbContext())
			{
				Sale sale = quameniaKassaContext.Sales.First((Sale x) => x.Id == Model.Id);
				if (sale.SaleState == SaleState.Deleted)
				{
					throw new Exception("Счет был удален !!! Пожалуйста закройте и попробуйте еще раз.");
				}
				if (sale.ItemsCount == 0)
				{
					throw new Exception("Моли барои амалиёт мавҷуд нест");
				}
				// The intermediate SaveChanges calls below all run in this transaction. Nothing is
				// kept unless Commit is reached, because a DbContextTransaction disposed without
				// Commit rolls back.
				using (DbContextTransaction dbContextTransaction = quameniaKassaContext.Database.BeginTransaction())
				{
					if (Card > 0m)
					{
						SalePayment salePayment = new SalePayment();
						salePayment.Id = Guid.NewGuid();
						salePayment.SaleId = Model.Id;
						// Only these two card types get a CardType and PPTID. IsSocial is checked
						// after IsCorparate, so a sale flagged as both ends with type 3 and stores
						// Pin as the card number. Type 2 is the fallback when neither flag is set.
						if (ByCardPaymentType == PaymentTypeEnum.Uzcard || ByCardPaymentType == PaymentTypeEnum.Humo)
						{
							if (IsCorparate)
							{
								salePayment.CardType = 1;
							}
							if (IsSocial)
							{
								salePayment.CardType = 3;
								salePayment.CardNumber = Pin;
							}
							if (salePayment.CardType.GetValueOrDefault() == 0)
							{
								salePayment.CardType = 2;
							}
							salePayment.PPTID = RRN;
						}
						PaymentType paymentType = quameniaKassaContext.PaymentTypes.FirstOrDefault((PaymentType x) => x.Id == (int)ByCardPaymentType);
						if (paymentType == null)
						{
							throw new Exception(" Пардохтро фаромўш кард . Аввал пардохт карданро амалї кунед." + EnumHelper.ToDescription(PaymentView.BankCard));
						}
						salePayment.PaymentTypeId = paymentType.Id;
						salePayment.Amount = Card;
						quameniaKassaContext.SalePayments.Add(salePayment);
						quameniaKassaContext.SaveChanges();
					}
					if (Cash > 0m && Amount - Card > 0m)
					{
						SalePayment salePayment2 = new SalePayment();
						salePayment2.Id = Guid.NewGuid();
						salePayment2.SaleId = Model.Id;
						PaymentType paymentType2 = quameniaKassaContext.PaymentTypes.FirstOrDefault((PaymentType x) => x.Id == 1);
						if (paymentType2 == null)
						{
							throw new Exception("؟؟؟ Пардохтро интихоб намоед.");
						}
						salePayment2.PaymentTypeId = paymentType2.Id;
						// The cash row records Amount minus Card, not the cash handed over. Amount
						// 100, Card 30 and Cash 100 give a cash row of 70, so the change is never
						// stored.
						salePayment2.Amount = Amount - Card;
						quameniaKassaContext.SalePayments.Add(salePayment2);
						quameniaKassaContext.SaveChanges();
					}
					// Batch operations linked to the sale are activated and stamped with the local
					// clock, while the sale date below comes from GetDatabaseTime.
					foreach (BatchOperation batchOperation in quameniaKassaContext.BatchOperations.Where((BatchOperation x) => x.DocId == Model.Id).ToList<BatchOperation>())
					{
						batchOperation.IsActivated = true;
						batchOperation.TimeStamp = DateTime.Now;
					}
					sale.Notes = Note;
					sale.SaleState = SaleState.Close;
					sale.CustomerId = Model.CustomerId;
					sale.Date = GetDatabaseTime();
					// An empty note is replaced by the application version, so a closed sale never
					// keeps an empty Notes value.
					if (string.IsNullOrEmpty(sale.Notes))
					{
						sale.Notes = AppLicenseManager.AppVersion;
					}
					quameniaKassaContext.SaveChanges();
					// Scores are computed on the same context before Commit, so if scoring throws,
					// the payments and the closed state are rolled back with it.
					CalculateMarketingScore(quameniaKassaContext);
					dbContextTransaction.Commit();
				}
			}
		}

		/// <summary>
		/// Adds online-payment details to the card row that ConfirmPayment wrote. It must run after
		/// that row exists; when no matching row is found it does nothing.
		/// </summary>
		internal void SaveOnlinePayment(OnlinePaymentResul a)
		{
			using (QuameniaKassaContext quameniaKassaContext = DbContext())
			{
				SalePayment salePayment = quameniaKassaContext.SalePayments.FirstOrDefault((SalePayment x) => x.SaleId == Model.Id && x.PaymentTypeId == (int)ByCardPaymentType);
				if (salePayment == null)
				{
					return;
				}
				salePayment.QRPaymentID = a.PaymentId;
				salePayment.PhoneNumber = a.PayerPhone;
				salePayment.QRPaymentProvider = new QRPaymentProviderTypeEnum?(a.QRPaymentProvider);
				quameniaKassaContext.SaveChanges();
			}
		}

		public void DeleteSale()
		{
			using (QuameniaKassaContext quameniaKassaContext = DbContext())
			{
				// Deletion only changes the state; the row and its items stay in the database.
				quameniaKassaContext.Sales.FirstOrDefault((Sale x) => x.Id == Model.Id).SaleState = SaleState.Deleted;
				quameniaKassaContext.SaveChanges();
			}
		}

		internal void AddFiscalReceiptInfo(FiscalReceipInfo a)
		{
			using (QuameniaKassaContext quameniaKassaContext = DbContext())
			{
				// These rows are removed again by UpdateFailStatus for the same sale.
				quameniaKassaContext.FiscalReceipInfos.Add(a);
				quameniaKassaContext.SaveChanges();
			}
		}

        /// <summary>
        /// Closes the sale like ConfirmPayment, but any shortfall is booked as a Credit payment.
        /// This is allowed only when Model has a customer. The argument a, when given, is the
        /// number of days until the installment is due.
        /// </summary>
        public void ConfirmWithDebt(int? a)
        {
            if (Amount > Card + Cash)
            {
                if (!(Model.CustomerId != null))
                {
                    throw new Exception("Выберите способ оплаты для этой продажи.");
                }
            }
            using (QuameniaKassaContext quameniaKassaContext = DbContext())
            {
                Sale sale = quameniaKassaContext.Sales.First((Sale x) => x.Id == Model.Id);
                if (sale.SaleState == SaleState.Deleted)
                {
                    throw new Exception("Счет был удален !!! Пожалуйста закройте и попробуйте еще раз.");
                }
                if (sale.ItemsCount == 0)
                {
                    throw new Exception("Моли барои амалиёт мавҷуд нест");
                }
                using (DbContextTransaction dbContextTransaction = quameniaKassaContext.Database.BeginTransaction())
                {
                    if (Card > 0m)
                    {
                        SalePayment salePayment = new SalePayment();
                        salePayment.Id = Guid.NewGuid();
                        salePayment.SaleId = Model.Id;
                        PaymentType paymentType = quameniaKassaContext.PaymentTypes.FirstOrDefault((PaymentType x) => (int)x.Id == (int)ByCardPaymentType);
                        if (paymentType == null)
                        {
                            throw new Exception("Маълумотҳо намерасонанд" + EnumHelper.GetEnumDescription(ByCardPaymentType) + "");
                        }
                        salePayment.PaymentTypeId = paymentType.Id;
                        salePayment.Amount = Card;
                        quameniaKassaContext.SalePayments.Add(salePayment);
                        quameniaKassaContext.SaveChanges();
                    }
                    // Unlike ConfirmPayment, the cash row stores Cash itself. If Cash plus Card
                    // exceeds Amount, the whole Cash is recorded and no credit row is written.
                    if (Cash > 0m)
                    {
                        SalePayment salePayment2 = new SalePayment();
                        salePayment2.Id = Guid.NewGuid();
                        salePayment2.SaleId = Model.Id;
                        PaymentType paymentType2 = quameniaKassaContext.PaymentTypes.FirstOrDefault((PaymentType x) => x.Id == 1);
                        if (paymentType2 == null)
                        {
                            throw new Exception("Маълумотҳо намерасонанд" + EnumHelper.GetEnumDescription(PaymentTypeEnum.Naqt) + "");
                        }
                        salePayment2.PaymentTypeId = paymentType2.Id;
                        salePayment2.Amount = Cash;
                        quameniaKassaContext.SalePayments.Add(salePayment2);
                        quameniaKassaContext.SaveChanges();
                    }

                    // The unpaid remainder becomes a credit row. Amount 100, Card 20 and Cash 30
                    // give a credit row of 50.
                    if ((Amount - Card - Cash) > 0m)
                    {
                        SalePayment salePayment3 = new SalePayment();
                        salePayment3.Id = Guid.NewGuid();
                        salePayment3.SaleId = Model.Id;
                        PaymentType paymentType3 = quameniaKassaContext.PaymentTypes.FirstOrDefault((PaymentType x) => (int)x.Id == (int)PaymentTypeEnum.Credit);
                        if (paymentType3 == null)
                        {
                            throw new Exception("Маълумотҳо намерасонанд" + EnumHelper.GetEnumDescription(PaymentTypeEnum.Credit) + "");
                        }
                        salePayment3.PaymentTypeId = paymentType3.Id;
                        salePayment3.Amount = Amount - Cash - Card;
                        quameniaKassaContext.SalePayments.Add(salePayment3);
                        quameniaKassaContext.SaveChanges();
                    }

                    foreach (BatchOperation batchOperation in quameniaKassaContext.BatchOperations.Where((BatchOperation x) => x.DocId == Model.Id).ToList<BatchOperation>())
                    {
                        batchOperation.IsActivated = true;
                        batchOperation.TimeStamp = DateTime.Now;
                    }
                    sale.Notes = Note;
                    sale.SaleState = SaleState.Close;
                    sale.CustomerId = Model.CustomerId;
                    sale.InstallmentDays = a;
                    DateTime now = GetDatabaseTime();
                    sale.Date = now;
                    if (a != null)
                    {
                        // The due date is counted from the same database time that is used for the
                        // sale date, so a = 30 puts it 30 days after closing.
                        sale.InstallmentDate = new DateTime?(now.AddDays((double)a.Value));
                    }
                    if (string.IsNullOrEmpty(sale.Notes))
                    {
                        sale.Notes = AppLicenseManager.AppVersion;
                    }
                    // Unlike ConfirmPayment, this path does not call CalculateMarketingScore.
                    quameniaKassaContext.SaveChanges();
                    dbContextTransaction.Commit();
                }
            }
        }

        /// <summary>
        /// Works on the caller's context, so its changes are saved within the caller's transaction.
        /// A rule is active when it is not hidden, has started by today and either has no end date
        /// or ends today or later.
        /// </summary>
        public void CalculateMarketingScore(QuameniaKassaContext db)
		{
			List<ProductPoint> list = (from x in db.ProductPoints
			where x.IsHidden == false && x.dateFrom <= DateTime.Today && (x.dateTo >= DateTime.Today || x.dateTo == null)
			select x).ToList<ProductPoint>();
			if (list == null)
			{
				return;
			}
			List<SaleItem> list2 = (from x in db.SaleItems
			where x.SaleId == Model.Id
			select x).ToList<SaleItem>();
			Sale sale = db.Sales.First((Sale x) => x.Id == Model.Id);
			foreach (SaleItem saleItem in list2)
			{
				// Lookup order, from most to least specific: supply item with this branch, supply
				// item with no branch, product with this branch and no supply item, then product
				// with neither. The first match wins.
				ProductPoint productPoint = list.FirstOrDefault((ProductPoint a) => a.SupplyItemId == saleItem.SupplyItemId && a.BranchId == AppStateManager.BranchId);
				if (productPoint == null)
				{
					productPoint = list.FirstOrDefault((ProductPoint a) => a.SupplyItemId == saleItem.SupplyItemId && a.BranchId == null);
				}
				if (productPoint == null)
				{
					productPoint = list.FirstOrDefault((ProductPoint a) => a.ProductId == saleItem.ProductId && a.BranchId == AppStateManager.BranchId && a.SupplyItemId == null);
				}
				if (productPoint == null)
				{
					productPoint = list.FirstOrDefault((ProductPoint a) => a.ProductId == saleItem.ProductId && a.BranchId == null && a.SupplyItemId == null);
				}
				if (productPoint != null)
				{
					// A fixed rule gives Point per unit, so 2 points on quantity 3 give 6.
					// Otherwise Point is a percentage of SoldAmount, so 5 on 200 gives 10. A
					// missing Point counts as 0.
					if (productPoint.PointType == PointType.Fixed)
					{
						saleItem.MarketingScore = productPoint.Point.GetValueOrDefault() * saleItem.Quantity;
					}
					else
					{
						saleItem.MarketingScore = (productPoint.Point.GetValueOrDefault() * saleItem.SoldAmount / 100m);
					}
				}
			}
			// Items with no matching rule keep whatever MarketingScore they already had, and that
			// value still counts in the sale total.
			sale.MarketingScoreAmount = list2.Sum((SaleItem a) => a.MarketingScore);
			db.SaveChanges();
		}
	}
}
