/*
 * Backs a view for a return-from-customer receipt that points to an earlier sale, keeping the
 * receipt header in Model and its lines in Items. Create inserts an open return Sale and stores
 * its new Id in Model, or SetId selects an existing one; Load then reads the header, payments and
 * lines back. AddItem, AddItemWithPrice, UpdateQuantity, RemoveItem and Delete each open their own
 * context and first call EnsureEditable, so they work only while the stored sale is still Open.
 * Return lines hold negative quantities, and each change to lines ends in RecalculateTotals, which
 * rewrites the header sums inside the same transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Runtime.CompilerServices;
using LanvoLix;
using LanvoLix.Models;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Documents.Sales;
using BelriRa;
using BelriRa.Views;
using BelriRa.Views.DocumentView.SaleView;
using BelriRa.Views.SaleView;

namespace BelriRa.Views.SaleReturnView;

internal class SaleReturnViewModel : BaseViewModel
{
	private List<SaleItemModel> _items;

	private SaleModel _model;

	private List<SalePayment> _payments;

	private List<RecommendationModel> _recommendations;

	public List<SaleItemModel> Items
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _items;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			_items = value;
		}
	}

	public SaleModel Model
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _model;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			_model = value;
		}
	}

	public List<SalePayment> Payments
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _payments;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			_payments = value;
		}
	}

	public string DisplayText
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Reads Model directly, so it shows whatever header Load or the constructor last put
			// there.
			return $"{Model.Number} {EnumHelper.ToDescription(Model.SaleType)}";
		}
	}

	public List<RecommendationModel> Recommendations
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _recommendations;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			_recommendations = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public SaleReturnViewModel(ISynchronizeInvoke invoker)
		: base(invoker)
	{
		// Payments and Recommendations are not set here and stay null until Load or a caller
		// assigns them.
		_items = new List<SaleItemModel>();
		_model = new SaleModel();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public string GetDateText()
	{
		return Model.Date.ToShortDateString();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public string GetAmountText()
	{
		// The amount is formatted with two decimals after the fixed prefix.
		return "Сумма чека: " + Model.Amount.ToString("f2");
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetId(Guid id)
	{
		// Only the Id is set; the other Model fields keep their old values until Load replaces the
		// whole object.
		Model.Id = id;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Load()
	{
		using (QuameniaKassaContext quameniaKassaContext = DbContext())
		{
			Sale sale = quameniaKassaContext.Sales.FirstOrDefault((Sale x) => x.Id == Model.Id);
			// When no row matches, the method returns early, so Model, Items and Payments keep
			// their old contents and no change is raised.
			if (sale == null)
			{
				return;
			}
			// A new SaleModel replaces the old one rather than updating it, so anything holding
			// the previous Model object will not see the loaded values.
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
				SaleType = sale.SaleType,
				UserId = sale.UserId
			};
			Items.Clear();
			List<SalePayment> list = quameniaKassaContext.SalePayments.Where((SalePayment x) => x.SaleId == Model.Id).ToList();
			Payments = list;
			SaleItemService saleItemService = new SaleItemService(quameniaKassaContext);
			Items.Clear();
			// Lines are sorted by Order in memory after SaleItemService returns them.
			Items.AddRange(saleItemService.Get(Model.Id).OrderBy((SaleItemModel x) => x.Order).ToList());
		}
		// Notifications are raised after the context is disposed, once Model and Items are both
		// filled.
		RaisePropertyChanged("Model");
		RaisePropertyChanged("Items");
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void Delete()
	{
		using QuameniaKassaContext quameniaKassaContext = DbContext();
		// This check runs before the transaction starts, so a closed or missing sale throws
		// without any changes being made.
		EnsureEditable(quameniaKassaContext);
		DbContextTransaction dbContextTransaction = quameniaKassaContext.Database.BeginTransaction();
		// Batch operations linked to this document through DocId are removed in the same
		// SaveChanges as the sale deletion.
		List<BatchOperation> list = quameniaKassaContext.BatchOperations.Where((BatchOperation x) => x.DocId == Model.Id).ToList();
		quameniaKassaContext.BatchOperations.RemoveRange(list);
		new DataLayer.Methods.Cloud.SalesDeleted().DeleteSale(quameniaKassaContext, Model.Id);
		quameniaKassaContext.SaveChanges();
		dbContextTransaction.Commit();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void EnsureEditable(QuameniaKassaContext context)
	{
		Sale sale = context.Sales.FirstOrDefault((Sale x) => x.Id == Model.Id);
		if (sale == null)
		{
			throw new Exception("Документ не найден");
		}
		// Any state other than Open stops the edit, so lines of a processed receipt cannot be
		// changed through this class.
		if (sale.SaleState != SaleState.Open)
		{
			throw new Exception("Чек уже обработан");
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void RemoveItem(Guid itemId)
	{
		using QuameniaKassaContext quameniaKassaContext = DbContext();
		EnsureEditable(quameniaKassaContext);
		DbContextTransaction dbContextTransaction = quameniaKassaContext.Database.BeginTransaction();
		// Product labels of the line are removed before the line itself, in the same SaveChanges.
		IQueryable<SaleItemProductLabel> queryable = quameniaKassaContext.SaleItemProductLabels.Where((SaleItemProductLabel x) => x.SaleLineItemId == itemId);
		quameniaKassaContext.SaleItemProductLabels.RemoveRange(queryable);
		new DataLayer.Methods.Cloud.SalesDeleted().DeleteSaleItem(quameniaKassaContext, itemId);
		quameniaKassaContext.SaveChanges();
		// The line deletion is saved first, because the totals query reads the database and would
		// otherwise still count the removed line.
		RecalculateTotals(quameniaKassaContext);
		dbContextTransaction.Commit();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Create(Guid parentId)
	{
		using QuameniaKassaContext quameniaKassaContext = DbContext();
		// The sale with the highest Number gives both the date check and the next receipt number.
		Sale sale = quameniaKassaContext.Sales.OrderByDescending((Sale x) => x.Number).FirstOrDefault();
		DateTime dateTime = GetDatabaseTime();
		if (sale != null)
		{
			// The check fails if the last sale's day is more than 15 days before the local
			// DateTime.Today, or later than the database time. UnlockOneTime lets this pass once,
			// then clears the flag, saves the settings and reloads them, so the next failure
			// throws.
			if ((System.DateTime.Today - sale.Date.Date).TotalDays > 15.0 || sale.Date.Date > dateTime)
			{
				if (BelriRa.AppConfigManager.Model.UnlockOneTime)
				{
					BelriRa.AppConfigManager.Model.UnlockOneTime = false;
					BelriRa.AppConfigManager.Save();
					BelriRa.AppConfigManager.Init();
				}
				else
				{
					throw new Exception("Проверьте настройки системных дат, включите синхронизацию времени с ближайшим сервером");
				}
			}
		}
		// This second check compares full timestamps and has no bypass, so a last sale even a
		// little later than database time always throws.
		if (sale != null && sale.Date > dateTime)
		{
			throw new Exception("Дата чека из будущего, восстановите дату кассового компьютера");
		}
		// Example: if the last sale is number 41, the new return gets 42. With no sales at all,
		// the shift's LastCustomerPaymentNumber plus one is used.
		int num = ((sale != null) ? (sale.Number + 1) : 1);
		Shift shift = AppStateManager.CurrentShift(true);
		if (sale == null)
		{
			num = shift.LastCustomerPaymentNumber + 1;
		}
		// Model.Id receives the new Guid in the same step, so later calls on this instance act on
		// the new return.
		quameniaKassaContext.Sales.Add(new Sale
		{
			ShiftNumber = shift.Number,
			ShiftId = shift.Id,
			SaleState = SaleState.Open,
			Date = GetDatabaseTime(),
			Id = (Model.Id = Guid.NewGuid()),
			CreatedBy = AppStateManager.User.Name,
			UpdatedBy = AppStateManager.User.Name,
			Number = num,
			SaleType = SaleType.ReturnFromCustomer,
			ParentId = parentId
		});
		quameniaKassaContext.SaveChanges();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void AddItem(Guid batchId, decimal quantity, string productLabel = "", decimal marketingScore = 0m)
	{
		// Callers may pass a positive or negative quantity; the sign is dropped here and added
		// back as negative before the line is stored.
		quantity = Math.Abs(quantity);
		if (quantity <= 0m)
		{
			throw new Exception("Поставьте корректное количество для чека");
		}
		using QuameniaKassaContext quameniaKassaContext = DbContext();
		EnsureEditable(quameniaKassaContext);
		BatchRestService batchRestService = new BatchRestService(quameniaKassaContext);
		BelriRa.Views.RestView.RestModel rest = batchRestService.GetBatchRest(batchId);
		quantity = Math.Round(quantity, 6);
		// The sum covers the lines of this batch in every sale, and earlier returns count as
		// negative. Example: 5 sold and 2 already returned gives 3 open.
		decimal num = (from x in quameniaKassaContext.SaleItems
			where x.BatchId == batchId
			select x).Sum((SaleItem x) => (decimal?)x.Quantity) ?? 0m;
		// The requested quantity is capped at the open amount. Example: 5 requested, 3 open,
		// so 3 is returned; 0 or less open throws.
		if (quantity > num)
		{
			quantity = num;
			if (quantity <= 0m)
			{
				throw new Exception(rest.ProductName + ", " + rest.FactoryName + " - в заказе кол-во = 0");
			}
		}
		// Return lines are stored with negative quantities, and the amounts below are computed
		// from that negative value.
		quantity *= -1m;
		using DbContextTransaction dbContextTransaction = quameniaKassaContext.Database.BeginTransaction();
		SaleItem saleItem = new SaleItem
		{
			SaleId = Model.Id,
			Id = Guid.NewGuid(),
			BatchId = rest.BatchId,
			PieceCount = rest.PieceCount,
			ProductId = rest.ProductId,
			ProductName = rest.ProductName,
			ProductLabel = productLabel,
			MarketingScore = marketingScore,
			Quantity = quantity,
			BuyPrice = Math.Round(rest.PriceBuy, 2),
			SalePrice = Math.Round(rest.PriceSales, 2),
			SoldPrice = Math.Round(rest.PriceSales, 2)
		};
		// PackageCalculator keeps its result in TotalAmount, so each Calculate call must be read
		// right away, before the next call overwrites it.
		PackageCalculator.Calculate(quantity, rest.PieceCount, rest.PriceBuy);
		saleItem.BuyAmount = PackageCalculator.TotalAmount;
		PackageCalculator.Calculate(quantity, rest.PieceCount, rest.PriceSales);
		saleItem.SaleAmount = PackageCalculator.TotalAmount;
		PackageCalculator.Calculate(quantity, rest.PieceCount, rest.PriceSales);
		saleItem.SoldAmount = PackageCalculator.TotalAmount;
		saleItem.SupplyItemId = rest.SupplyItemId;
		// InsertedIndex grows by one per sale: it is the highest existing index plus one, or 1 for
		// the first line.
		int? num2 = (from x in quameniaKassaContext.SaleItems
			where x.SaleId == Model.Id
			orderby x.InsertedIndex descending
			select x).FirstOrDefault()?.InsertedIndex;
		if (num2.HasValue)
		{
			saleItem.InsertedIndex = num2.Value + 1;
		}
		else
		{
			saleItem.InsertedIndex = 1;
		}
		// VAT is computed from SaleAmount only when the batch has a rate and the app is not in
		// no-VAT mode; otherwise VAT fields keep their defaults.
		if (rest.VAT.HasValue && !AppStateManager.IsNoVat)
		{
			saleItem.VATAmount = VatCalculator.GetVatAmount(saleItem.SaleAmount, rest.VAT.Value);
			saleItem.VAT = rest.VAT.Value;
		}
		quameniaKassaContext.SaleItems.Add(saleItem);
		// The line is saved before RecalculateTotals so the totals query, which reads the database
		// within this transaction, includes it.
		quameniaKassaContext.SaveChanges();
		RecalculateTotals(quameniaKassaContext);
		quameniaKassaContext.SaveChanges();
		dbContextTransaction.Commit();
	}

	/// <summary>
	/// Like AddItem, but takes the price and discount from the caller. SoldPrice is salePrice minus
	/// discount, and VAT is computed from SoldAmount. Returns the new line's Id.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Guid AddItemWithPrice(Guid batchId, decimal quantity, string productLabel, decimal marketingScore, decimal discount, decimal discountAmount, decimal salePrice)
	{
		quantity = Math.Abs(quantity);
		if (quantity <= 0m)
		{
			throw new Exception("Поставьте корректное количество для чека");
		}
		using QuameniaKassaContext quameniaKassaContext = DbContext();
		EnsureEditable(quameniaKassaContext);
		BatchRestService batchRestService = new BatchRestService(quameniaKassaContext);
		BelriRa.Views.RestView.RestModel rest = batchRestService.GetBatchRest(batchId);
		quantity = Math.Round(quantity, 6);
		decimal num = (from x in quameniaKassaContext.SaleItems
			where x.BatchId == batchId
			select x).Sum((SaleItem x) => (decimal?)x.Quantity) ?? 0m;
		// Capping works as in AddItem: the request is reduced to the net quantity of the batch
		// across all sales, and zero or less throws.
		if (quantity > num)
		{
			quantity = num;
			if (quantity <= 0m)
			{
				throw new Exception(rest.ProductName + ", " + rest.FactoryName + " - в заказе кол-во = 0");
			}
		}
		quantity *= -1m;
		using DbContextTransaction dbContextTransaction = quameniaKassaContext.Database.BeginTransaction();
		SaleItem saleItem = new SaleItem
		{
			SaleId = Model.Id,
			Id = Guid.NewGuid(),
			BatchId = rest.BatchId,
			PieceCount = rest.PieceCount,
			ProductId = rest.ProductId,
			ProductName = rest.ProductName,
			ProductLabel = productLabel,
			MarketingScore = marketingScore,
			Quantity = quantity,
			BuyPrice = Math.Round(rest.PriceBuy, 2),
			SalePrice = salePrice,
			SoldPrice = salePrice - discount,
			DiscountAmount = discountAmount,
			Discount = discount
		};
		PackageCalculator.Calculate(quantity, rest.PieceCount, rest.PriceBuy);
		saleItem.BuyAmount = PackageCalculator.TotalAmount;
		PackageCalculator.Calculate(quantity, rest.PieceCount, salePrice);
		saleItem.SaleAmount = PackageCalculator.TotalAmount;
		PackageCalculator.Calculate(quantity, rest.PieceCount, saleItem.SoldPrice);
		saleItem.SoldAmount = PackageCalculator.TotalAmount;
		saleItem.SupplyItemId = rest.SupplyItemId;
		int? num2 = (from x in quameniaKassaContext.SaleItems
			where x.SaleId == Model.Id
			orderby x.InsertedIndex descending
			select x).FirstOrDefault()?.InsertedIndex;
		if (num2.HasValue)
		{
			saleItem.InsertedIndex = num2.Value + 1;
		}
		else
		{
			saleItem.InsertedIndex = 1;
		}
		if (rest.VAT.HasValue && !AppStateManager.IsNoVat)
		{
			saleItem.VATAmount = VatCalculator.GetVatAmount(saleItem.SoldAmount, rest.VAT.Value);
			saleItem.VAT = rest.VAT.Value;
		}
		quameniaKassaContext.SaleItems.Add(saleItem);
		quameniaKassaContext.SaveChanges();
		RecalculateTotals(quameniaKassaContext);
		quameniaKassaContext.SaveChanges();
		dbContextTransaction.Commit();
		return saleItem.Id;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void UpdateQuantity(Guid itemId, decimal quantity)
	{
		// Unlike the add methods, this one expects the new quantity already negative; zero or
		// positive input throws.
		if (quantity >= 0m)
		{
			throw new Exception("Поставьте корректное количество для чека");
		}
		using QuameniaKassaContext quameniaKassaContext = DbContext();
		EnsureEditable(quameniaKassaContext);
		using DbContextTransaction dbContextTransaction = quameniaKassaContext.Database.BeginTransaction();
		SaleItem saleItem = quameniaKassaContext.SaleItems.FirstOrDefault((SaleItem x) => x.Id == itemId);
		// A labelled line may only hold one piece. Example: -1 passes, -2 throws.
		if (Math.Abs(quantity) > 1m && !string.IsNullOrEmpty(saleItem.ProductLabel))
		{
			throw new Exception("В документе выбрана с этикетка, работа с ней ведытся через поштучную оплату");
		}
		BelriRa.Views.RestView.RestModel rest = new BatchRestService(quameniaKassaContext).GetBatchRest(saleItem.BatchId);
		decimal num = (from x in quameniaKassaContext.SaleItems
			where x.BatchId == saleItem.BatchId
			select x).Sum((SaleItem x) => (decimal?)x.Quantity) ?? 0m;
		// saleItem.Quantity minus the new quantity is how much more is returned. Example: the line
		// is -2 and the new value is -5, so 3 more; the batch's net sum, which already includes
		// this -2, must be at least 3.
		if (num < saleItem.Quantity - quantity)
		{
			throw new Exception(rest.ProductName + ", " + rest.FactoryName + " - в заказе кол-во = 0");
		}
		// Prices come from the current batch rest rather than the line, so this path does not keep
		// a discount or custom price set through AddItemWithPrice.
		saleItem.Quantity = quantity;
		PackageCalculator.Calculate(quantity, rest.PieceCount, rest.PriceBuy);
		saleItem.BuyAmount = PackageCalculator.TotalAmount;
		PackageCalculator.Calculate(quantity, rest.PieceCount, rest.PriceSales);
		saleItem.SaleAmount = PackageCalculator.TotalAmount;
		PackageCalculator.Calculate(quantity, rest.PieceCount, rest.PriceSales);
		saleItem.SoldAmount = PackageCalculator.TotalAmount;
		if (rest.VAT.HasValue && !AppStateManager.IsNoVat)
		{
			saleItem.VATAmount = VatCalculator.GetVatAmount(saleItem.SaleAmount, rest.VAT.Value);
			saleItem.VAT = rest.VAT.Value;
		}
		quameniaKassaContext.SaveChanges();
		RecalculateTotals(quameniaKassaContext);
		dbContextTransaction.Commit();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void AddOne(Guid batchId)
	{
		// Adds a single unit; AddItem still applies its cap and its editable check.
		AddItem(batchId, 1m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void AddAll(Guid batchId)
	{
		decimal quantity = default(decimal);
		using (QuameniaKassaContext quameniaKassaContext = DbContext())
		{
			BatchRestService batchRestService = new BatchRestService(quameniaKassaContext);
			BelriRa.Views.RestView.RestModel restModel = batchRestService.GetBatchRest(batchId);
			// An unknown batch ends the call quietly instead of throwing.
			if (restModel == null)
			{
				return;
			}
			quantity = restModel.Quantity;
		}
		// The batch rest quantity is sent in full, and AddItem reduces it to the net sold amount
		// if it is larger.
		AddItem(batchId, quantity);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void RecalculateTotals(QuameniaKassaContext context)
	{
		// Sums are grouped by SaleId and then FirstOrDefault is taken, so a sale with no lines
		// gives null totals and every header field below falls back to zero.
		var totals = (from x in context.SaleItems
			where x.SaleId == Model.Id
			select x).GroupBy((SaleItem x) => x.SaleId).Select(g => new
		{
			BuyAmount = g.Sum((SaleItem x) => x.BuyAmount),
			SoldAmount = g.Sum((SaleItem x) => x.SoldAmount),
			VATAmount = g.Sum((SaleItem x) => x.VATAmount),
			SaleAmount = g.Sum((SaleItem x) => x.SaleAmount),
			DiscountAmount = g.Sum((SaleItem x) => x.DiscountAmount),
			MarketingScore = g.Sum((SaleItem x) => x.MarketingScore),
			ItemsCount = g.Count()
		}).FirstOrDefault();
		// First throws if the sale row is gone.
		Sale sale = context.Sales.First((Sale x) => x.Id == Model.Id);
		sale.BuyAmount = totals?.BuyAmount ?? 0m;
		sale.DiscountAmount = totals?.DiscountAmount ?? 0m;
		// The header SaleAmount takes the lines' SoldAmount, which is their amount after discount,
		// not their SaleAmount.
		sale.SaleAmount = totals?.SoldAmount ?? 0m;
		sale.VATAmount = totals?.VATAmount ?? 0m;
		sale.DiscountAmount = totals?.DiscountAmount ?? 0m;
		sale.MarketingScoreAmount = totals?.MarketingScore ?? 0m;
		sale.ItemsCount = totals?.ItemsCount ?? 0;
		context.SaveChanges();
	}
}
