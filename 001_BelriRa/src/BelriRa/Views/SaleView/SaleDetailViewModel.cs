/*
 * Backs a receipt (sale) screen: it loads a sale with its lines and payments into bindable lists,
 * and edits that sale in the database through short-lived contexts. Each edit first resolves the
 * sale by Model.Id, so Attach or New must set that id before anything else is called. Adding,
 * re-quantifying or removing a line also writes a BatchOperation that shares the line's Id,
 * re-checks batch stock against a tolerance setting, and recomputes the sale totals through
 * UpdateItems. The receipt moves through Open, Delay, CheckProcess and Checked states, and
 * line-by-line checking is tied to the user who holds the receipt. Other methods handle
 * prescriptions, discounts, transfer to another branch and recommendations.
 */
using Newtonsoft.Json;
using LanvoLix;
using LanvoLix.Models;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Documents.DMEDs;
using LanvoLix.Models.Refs;
using LanvoLix.Models.UserAuthentification;
using BelriRa.Managers.Settings.Models;
using BelriRa.Properties;
using BelriRa.Services;
using BelriRa.Views.DMED;
using BelriRa.Views.DocumentView.SaleView;
using BelriRa.Views.ProductLabel;
using BelriRa.Views.RestView;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;






namespace BelriRa.Views.SaleView
{
    /// <summary>
    /// Holds the loaded receipt in Model, Items and Payments. Model.Id is the key every database
    /// method filters on, so it must point at an existing sale before edits are made.
    /// </summary>
    public class SaleDetailViewModel : BaseViewModel
    {
        /// <summary>
        /// Created lazily in AddItem with a null synchronizer, then reused for every later line
        /// that comes with a product label.
        /// </summary>
        private ProductLabelListDetailViewModel ProductLabelListDetailViewModel;

        private List<SaleItemModel> _Items;
        private List<SalePayment> _Payments;
        private SaleModel _Model;
        private List<RestModel> _Recommendations;
        private List<DrugFlatDto> _PrescriptionItems;
        /// <summary>
        /// _Payments and _PrescriptionItems stay null until Load or a setter fills them, so
        /// Payments is null before the first Load.
        /// </summary>
        public SaleDetailViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
            _Items = new List<SaleItemModel>();
            _Model = new SaleModel();
            _Recommendations = new List<RestModel>();
        }

        public List<SaleItemModel> Items
        {
            get
            {
                return _Items;
            }
            set
            {
                _Items = value;
            }
        }

        /// <summary>
        /// Builds a new filtered list on each read, ordered by the order in which lines were
        /// checked. Removing an entry from the returned list does not change Items.
        /// </summary>
        public List<SaleItemModel> ItemsChecked
        {
            get
            {
                return Items.Where(x => x.IsChecked).OrderBy(x => x.CheckOrder).ToList();
            }
        }
        /// <summary>
        /// Lines not yet checked, in receipt order. Like ItemsChecked, each read returns a fresh
        /// list.
        /// </summary>
        public List<SaleItemModel> ItemsForCheck
        {
            get
            {
                return Items.Where(x => !x.IsChecked).OrderBy(x => x.Order).ToList();
            }
        }

        public List<SalePayment> Payments
        {
            get
            {
                return _Payments;
            }
            set
            {
                _Payments = value;
            }
        }

        public SaleModel Model
        {
            get
            {
                return _Model;
            }
            set
            {
                _Model = value;
            }
        }

        public string DisplayText
        {
            get
            {
                // Only online sales get the sale type's description appended to the number.
                if (Model.SaleType == SaleType.Online)
                {
                    return $"Чек №{Model.Number} {Model.SaleType.ToDescription()}";
                }

                return $"Чек №{Model.Number}";
            }
        }

        public string DisplaySummary
        {
            get
            {
                // Sums TotalSoldPrice of the loaded lines, so it reflects Items and not the stored
                // sale total in Model.Amount.
                return String.Format("Итого {0}", Items?.Sum(x => x.TotalSoldPrice));
            }
        }

        public string DisplayReceipDate
        {
            get
            {
                return Model.Date.ToShortDateString();
            }
        }

        public string DisplayTotalSales
        {
            get
            {
                // Uses the N2 format, giving two decimals and the current culture's group
                // separators.
                return "Сумма: " + Model.Amount.ToString("N2");
            }
        }

        public string ItemsCount
        {
            get
            {
                return Items?.Count.ToString();
            }
        }

        /// <summary>
        /// Only sets the key. The caller must then call Load to fill the rest of Model and the
        /// lists.
        /// </summary>
        public void Attach(Guid Id)
        {
            Model.Id = Id;
        }

        /// <summary>
        /// Re-reads the sale by Model.Id. If no row is found, it returns and leaves Model, Items
        /// and Payments as they were. Otherwise Model is replaced by a fresh SaleModel copied from
        /// the row, payments are reloaded, and lines come from SaleItemService sorted by Order.
        /// </summary>
        public void Load()
        {
            using (var db = this.DbContext())
            {
                var item = db.Sales.FirstOrDefault(x => x.Id == Model.Id);
                if (item == null)
                    return;

                Model = new SaleModel();
                Model.UpdatedBy = item.UpdatedBy;
                Model.Date = item.Date;
                Model.Id = item.Id;
                Model.ItemsCount = item.ItemsCount;
                Model.Note = item.Notes;
                Model.ReceiptState = item.SaleState;
                Model.ShiftNumber = item.ShiftNumber;
                Model.BuyAmount = item.BuyAmount;
                Model.Amount = item.SaleAmount;
                Model.VATAmount = item.VATAmount;
                Model.Number = item.Number;
                Model.SaleType = item.SaleType;
                Model.DiscountAmount = item.DiscountAmount;
                Model.CustomerId = item.CustomerId;
                Model.ShiftNumber = item.ShiftNumber;
                Model.ReceiptState = item.SaleState;
                Model.UserId = item.UserId;

                // Items is cleared and refilled in place, not reassigned, so holders of the list
                // reference see the new lines.
                Items.Clear();

                Payments = db.SalePayments.Where(x => x.SaleId == Model.Id).ToList();

                var saleItemService = new SaleItemService(db);
                Items.AddRange(saleItemService.Get(Model.Id).OrderBy(x => x.Order).ToList());
            }

            // Change notifications are raised after the context is disposed, one for each
            // dependent display property.
            this.RaisePropertyChanged("Items");
            this.RaisePropertyChanged("Model");
            this.RaisePropertyChanged("DisplayText");
            this.RaisePropertyChanged("DisplaySummary");
            this.RaisePropertyChanged("DisplayTotalSales");
            this.RaisePropertyChanged("ItemsChecked");
            this.RaisePropertyChanged("ItemsForCheck");
        }

        /// <summary>
        /// Adds the batch's whole current stock as a new line. GetSale runs first so that a missing
        /// or non-editable receipt fails before the stock lookup. A zero or negative stock then
        /// fails inside AddItem's quantity check.
        /// </summary>
        internal Guid AddProdut(Guid batchId)
        {
            decimal quantity = 0;
            using (var db = this.DbContext())
            {
                GetSale(db);

                var restService = new BatchRestService(db);
                var restModel = restService.GetBatchRest(batchId);
                if (restModel == null)
                    throw new Exception("Данного продукта нет на складе");
                quantity = restModel.Quantity;
            }
            // The context is closed before AddItem opens its own, so the stock read here and the
            // one in AddItem are separate queries.
            return AddItem(batchId, quantity, "");
        }

        /// <summary>
        /// Sets a line's quantity and reprices it inside one transaction. Lines that carry a
        /// product label, either on the line or as label rows, are rejected with an exception, so
        /// labelled lines can only be removed and added again.
        /// </summary>
        internal void UpdateItemQuantity(Guid ItemId, decimal quantity)
        {
            if (quantity <= 0)
                throw new Exception(Resources.QuantityShouldBeGreaterThanZero);

            using (var db = this.DbContext())
            {
                GetSale(db);
                using (var transaction = db.Database.BeginTransaction())
                {
                    var saleItem = db.SaleItems.FirstOrDefault(x => x.Id == ItemId);
                    if (!string.IsNullOrEmpty(saleItem.ProductLabel) || db.SaleItemProductLabels.Any(x => x.SaleLineItemId == saleItem.Id))
                        throw new Exception("Отсутствует связь с необходимым товаром");


                    var restService = new BatchRestService(db);
                    var restModel = restService.GetBatchRest(saleItem.BatchId);
                    // The line's current quantity is added back before the new quantity is
                    // subtracted. For example, stock 1, line quantity 2 and new quantity 3 give 1
                    // + 2 - 3 = 0, which passes. Stock may go negative by up to QuantityGuard.
                    if (restModel.Quantity + saleItem.Quantity - quantity < -(Properties.Settings.Default.QuantityGuard))
                        throw new Exception("Данного продукта нет на складе");

                    // Validate max sales limit

                    var productSalesOption = db.ProductSalesOptions.FirstOrDefault(x => x.productId == saleItem.ProductId && x.isHidden == false);
                    // A visible sales option with a nonzero maxSaleQuantityPerDoc caps how much of
                    // this product one receipt may hold. A null or zero cap means no limit.
                    if (productSalesOption?.maxSaleQuantityPerDoc != null && productSalesOption?.maxSaleQuantityPerDoc != 0)
                    {
                        // Sums the other lines of the same product on this receipt, excluding the
                        // line being edited. The nullable cast makes an empty set sum to null,
                        // which becomes 0.
                        var existing = db.SaleItems.Where(x => x.SaleId == Model.Id && x.ProductId == saleItem.ProductId && x.Id != ItemId).Sum(x => (decimal?)x.Quantity) ?? 0;

                        var wanted = quantity + existing;

                        // For example, with a cap of 3, other lines totalling 2 and a new quantity
                        // of 2, wanted is 4, which exceeds 3 plus the guard and throws.
                        if (wanted > productSalesOption.maxSaleQuantityPerDoc.Value + Properties.Settings.Default.QuantityGuard)
                        {
                            throw new Exception($"Не получается продать \"{restModel.ProductName}\" больше чем {productSalesOption.maxSaleQuantityPerDoc} за продажу");
                        }
                    }

                    saleItem.Quantity = quantity;
                    // Amounts come from PackageCalculator, which takes quantity, pieces per
                    // package and a price, and then exposes TotalAmount. Each Calculate call must
                    // be read before the next call replaces it.
                    PackageCalculator.Calculate(quantity, restModel.PieceCount, restModel.PriceBuy);
                    saleItem.BuyAmount = PackageCalculator.TotalAmount;
                    PackageCalculator.Calculate(quantity, restModel.PieceCount, restModel.PriceSales);
                    saleItem.SaleAmount = PackageCalculator.TotalAmount;
                    PackageCalculator.Calculate(quantity, restModel.PieceCount, restModel.PriceSales);
                    // A quantity change drops any discount: the sold amount and price are reset to
                    // the undiscounted sale values and the discount fields are zeroed.
                    saleItem.SoldAmount = saleItem.SaleAmount;
                    saleItem.SoldPrice = saleItem.SalePrice;
                    saleItem.Discount = 0;
                    saleItem.DiscountAmount = 0;
                    saleItem.ManualDiscount = false;
                    // VAT is recomputed only when the batch has a rate and the app is not in
                    // no-VAT mode. Otherwise the line keeps its previous VAT fields.
                    if (restModel.VAT != null && !AppStateManager.IsNoVat)
                    {
                        saleItem.VATAmount = VatCalculator.GetVatAmount(saleItem.SoldAmount, restModel.VAT.Value);
                        saleItem.VAT = restModel.VAT.Value;
                    }

                    // The batch operation is looked up by the line's own Id, because AddItem
                    // creates it with the same Id. First throws if it is missing.
                    var batchOperation = db.BatchOperations.First(x => x.Id == ItemId);
                    batchOperation.Quantity = quantity;
                    batchOperation.TimeStamp = GetDatabaseTime();
                    db.SaveChanges();

                    // Oversales guard

                    UpdateItems(db);

                    //quantity_on_rests for current item can be changed during sale
                    restModel = restService.GetBatchRest(saleItem.BatchId);

                    // Stock is read again after the save, inside the transaction. If it has gone
                    // below minus the guard, everything since BeginTransaction is rolled back and
                    // an exception is thrown.
                    if (restModel.Quantity < -(Properties.Settings.Default.QuantityGuard))
                    {
                        transaction.Rollback();
                        throw new Exception("Данного продукта нет на складе");
                    }

                    // A small nonzero remainder within the guard is absorbed into the line. For
                    // example, with a guard of 0.001 and a re-read stock of -0.0004, a quantity of
                    // 2.0004 becomes 2.0, leaving the batch at exactly zero.
                    if (restModel.Quantity != 0 &&  Math.Abs(restModel.Quantity) <= Properties.Settings.Default.QuantityGuard)
                    {
                        batchOperation.Quantity += restModel.Quantity;
                        saleItem.Quantity += restModel.Quantity;
                        db.SaveChanges();
                    }
                    transaction.Commit();
                }
            }
        }


        /// <summary>
        /// Returns boxGroupId of the first uzpharminfo row linked to the product, or null when no
        /// row is linked.
        /// </summary>
        internal long? GetMaxSalesLimit(Guid productId)
        {
            using (var db = this.DbContext())
            {
                return db.UzPharmInfos.FirstOrDefault(x => x.linkedProductGuid == productId)?.boxGroupId;
            }
        }

        /// <summary>
        /// Stores one prescription record for a sale line. The price is the line's sold amount
        /// after discount, and the issuer is the current user's name. If the product row is
        /// missing, the product fields become null and the package field holds only the separator.
        /// </summary>
        internal void AddPrescriptionInfo(Guid saleItemId, PrescriptionInfoModel model, DrugFlatDto selectedDrug)
        {
            using (var db = this.DbContext())
            {
                // First throws when the line does not exist, so the prescription cannot be stored
                // without a saved line.
                var SelectedSaleItem = db.SaleItems.First(x => x.Id == saleItemId);
                var selectedProduct = db.Products.FirstOrDefault(x => x.Id == SelectedSaleItem.ProductId);
                var data = new DmedPrescription
                {
                    SaleItemId = saleItemId,
                    SaleId = Model.Id,
                    LocalId = System.Guid.NewGuid(),
                    drug_amount = model.drug_amount,
                    gtin = model.gtin,
                    issued_by_full_name = AppStateManager.User.Name,
                    marking_code = model.marking_code,
                    PrescriptionId = model.PrescriptionId.ToString(),
                    serial_number = model.serial_number,
                    price = SelectedSaleItem.SoldAmount,
                    uzpharminfo_id = model.uzpharminfo_id,
                    prescriptionType = selectedDrug.Type,
                    mxik = selectedProduct?.MXIK,
                    mxik_package = $"{selectedProduct?.MeldevioPackageCode}\u0004{selectedProduct?.MeldevioPackageName}",
                    dosage = String.Join("\n", selectedDrug.Dosageis),
                    atc = String.Join("\n", selectedDrug.ATCs),
                    prescription_price = selectedDrug.Price,
                };

                // Saved on its own, outside any transaction, so it is independent of later line
                // edits.
                db.DmedPrescriptions.Add(data);
                db.SaveChanges();
            }
        }


        /// <summary>
        /// Removes every prescription attached to the line. It does nothing if there are none.
        /// </summary>
        public void DeletePrescriptionInfo(Guid saleItemId)
        {
            using (var db = this.DbContext())
            {
                var rows = db.DmedPrescriptions.Where(x => x.SaleItemId == saleItemId);
                db.DmedPrescriptions.RemoveRange(rows);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Clears the sale's side records in one transaction while keeping the sale lines. It
        /// deletes the sale's batch operations, each line's label rows, the sale's prescriptions
        /// and its label history. It also calls SetUpdateTimeStamp with false for each line's
        /// batch.
        /// </summary>
        internal void Update()
        {
            using (var db = this.DbContext())
            {
                GetSale(db);
                using (var transaction = db.Database.BeginTransaction())
                {
                    // Batch operations are matched by DocId, so all of this sale's operations go,
                    // whatever their line.
                    var batchSales = db.BatchOperations.Where(x => x.DocId == Model.Id).ToList();
                    db.BatchOperations.RemoveRange(batchSales);
                    db.SaveChanges();
                    var restService = new BatchRestService(db);
                    var saleListRows = db.SaleItems.Where(x => x.SaleId == Model.Id).ToList();
                    foreach (var itemSale in saleListRows)
                    {
                        var rows = db.SaleItemProductLabels.Where(x => x.SaleLineItemId == itemSale.Id);
                        db.SaleItemProductLabels.RemoveRange(rows);
                        restService.SetUpdateTimeStamp(itemSale.BatchId, false);
                        db.SaveChanges();
                    }
                    var prescriptionRows = db.DmedPrescriptions.Where(x => x.SaleId == Model.Id).ToList();
                    db.DmedPrescriptions.RemoveRange(prescriptionRows);
                    db.SaveChanges();
                    new ProductLabelHistoryService().Delete(db, Model.Id);
                    db.SaveChanges();
                    transaction.Commit();
                }
            }
        }



        /// <summary>
        /// Deletes the line, its batch operation (same Id) and its label rows, and moves its label
        /// history back through MoveSoldToSell. It then recomputes totals and commits. The line's
        /// prescriptions are deleted afterwards in a separate context, after the commit.
        /// </summary>
        internal void RemoveItem(Guid itemId)
        {
            using (var db = this.DbContext())
            {
                GetSale(db);
                using (var transaction = db.Database.BeginTransaction())
                {
                    var item = db.SaleItems.FirstOrDefault(x => x.Id == itemId);
                    // FirstOrDefault returns null for an unknown id. Remove then fails, so the id
                    // must belong to an existing line.
                    db.SaleItems.Remove(item);

                    // delete batch operation

                    var batchOperation = db.BatchOperations.FirstOrDefault(x => x.Id == itemId);
                    db.BatchOperations.Remove(batchOperation);

                    // remove product label if exists
                    var rows = db.SaleItemProductLabels.Where(x => x.SaleLineItemId == item.Id);
                    db.SaleItemProductLabels.RemoveRange(rows);
                    new ProductLabelHistoryService().MoveSoldToSell(db, itemId);
                    db.SaveChanges();

                    // Called with true here and in AddItem, and with false in Update.
                    new BatchRestService(db).SetUpdateTimeStamp(item.BatchId, true);

                    // Totals must be recomputed after SaveChanges, because UpdateItems aggregates
                    // the lines from the database.
                    UpdateItems(db);
                    transaction.Commit();

                    // ItemsForCheck returns a new list, so this removal only affects that copy.
                    // The notification makes bound views read the property again.
                    var unscanneditem = ItemsForCheck.FirstOrDefault(x => x.Id == itemId);
                    if (unscanneditem != null)
                    {
                        ItemsForCheck.Remove(unscanneditem);

                        RaisePropertyChanged("ItemsForCheck");
                    }
                }
            }

            DeletePrescriptionInfo(itemId);
        }


        /// <summary>
        /// Creates a new open retail sale in the current shift and points Model.Id at it. The other
        /// Model fields are not refreshed here.
        /// </summary>
        public void New()
        {
            using (var db = this.DbContext())
            {
                // The previous sale is the one with the highest Number, whatever its shift.
                var previousSale = db.Sales.OrderByDescending(x => x.Number).FirstOrDefault();

                var now = GetDatabaseTime();
                if (previousSale != null)
                {
                    // Local today is compared with the previous sale's date, and that date is
                    // compared with database time. A gap over 15 days, or a date ahead of database
                    // time, is allowed only once through the UnlockOneTime flag, which is cleared
                    // and saved when it is used.
                    if ((DateTime.Today - previousSale.Date.Date).TotalDays > 15 || previousSale.Date.Date > now)
                    {
                        if (AppConfigManager.Model.UnlockOneTime)
                        {
                            AppConfigManager.Model.UnlockOneTime = false;
                            AppConfigManager.Save();
                            AppConfigManager.Init();
                        }
                        else
                        {
                            throw new Exception("Неверная дата компьютера");
                        }
                    }
                }
                // A previous sale dated after database time still throws, even when the one-time
                // unlock has just been spent above.
                if (previousSale != null && previousSale?.Date > now)
                    throw new Exception("Даты продаж в будущем времени После 31.07.2019 года");

                // Numbering continues from the previous sale. When the table has no sales at all,
                // it continues from the shift's LastSaleNumber instead. For example,
                // LastSaleNumber 40 gives 41.
                int number = (previousSale == null) ? 1 : previousSale.Number + 1;
                // CurrentShift is called with true, and its Number, Id, OpenedAt and
                // LastSaleNumber are used below.
                var shift = AppStateManager.CurrentShift(true);
                var timeFromStart = GetDatabaseTime() - shift.OpenedAt;
                if (previousSale == null)
                {
                    number = shift.LastSaleNumber + 1;
                }

                var model = new Sale();

                model.ShiftNumber = shift.Number;
                model.ShiftId = shift.Id;
                model.SaleState = SaleState.Open;
                model.Date = GetDatabaseTime();

                // The new id is assigned to both the entity and Model in one statement, so later
                // calls work on this sale.
                Model.Id = model.Id = Guid.NewGuid();

                model.CreatedBy = AppStateManager.User.Name;
                model.UpdatedBy = AppStateManager.User.Name;
                model.UserId = AppStateManager.User.Id;
                model.Number = number;
                model.SaleType = SaleType.RetailSale;

                db.Sales.Add(model);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Shared guard for edits: it loads the sale by Model.Id and throws when the sale is absent
        /// or not in Open, CheckProcess or Checked. Callers use it for the check and discard the
        /// entity.
        /// </summary>
        internal Sale GetSale(QuameniaKassaContext db)
        {
            var item = db.Sales.FirstOrDefault(x => x.Id == Model.Id);
            if (item == null)
                throw new Exception("Не выбран чек");

            if (item.SaleState != SaleState.Open && item.SaleState != SaleState.CheckProcess && item.SaleState != SaleState.Checked)
                throw new Exception("Произведена попытка отредактировать закрытый чек");

            return item;
        }

        /// <summary>
        /// Reads one batch's stock in its own context, for callers outside a transaction.
        /// </summary>
        internal RestModel GetBatchRest(Guid batchId)
        {
            using (var db = this.DbContext())
            {
                var restService = new BatchRestService(db);
                return restService.GetBatchRest(batchId);
            }
        }

        /// <summary>
        /// Creates a new line from a batch and returns its id, which is also its batch operation's
        /// id. The checks run in this order: a positive quantity, a limit of 200 lines, stock
        /// within the guard and the per-receipt cap. Writes then happen in one transaction with a
        /// stock re-check. Auto-ordering of minimums runs after the commit.
        /// </summary>
        public Guid AddItem(Guid batchId, decimal quantity, string productLabel = "")
        {
            if (quantity <= 0)
                throw new Exception(Resources.QuantityShouldBeGreaterThanZero);
            // The id is made before any database work, so the line, its batch operation and the
            // returned value all share it.
            Guid itemId = Guid.NewGuid();
            using (var db = this.DbContext())
            {
                if (GetSale(db).ItemsCount >= 200)
                {
                    throw new Exception(Resources.CheckPositionsMax);
                }

                var restService = new BatchRestService(db);
                var restModel = restService.GetBatchRest(batchId);
                // Quantities are kept to six decimals. The positive check above runs on the
                // unrounded value.
                quantity = Math.Round(quantity, 6);
                // restModel.Quantity can be negative for the same product
                if (restModel.Quantity - quantity < -(Properties.Settings.Default.QuantityGuard))
                    throw new Exception("Данного продукта нет на складе");

                // Validate max sales limit

                var productSalesOption = db.ProductSalesOptions.FirstOrDefault(x => x.productId == restModel.ProductId && x.isHidden == false);
                // Unlike UpdateItemQuantity, every existing line of the product counts here,
                // because the new line does not exist yet. For example, a cap of 5 with 4 already
                // on the receipt rejects a quantity of 2.
                if (productSalesOption?.maxSaleQuantityPerDoc != null && productSalesOption?.maxSaleQuantityPerDoc != 0)
                {
                    var existing = db.SaleItems.Where(x => x.SaleId == Model.Id && x.ProductId == restModel.ProductId).Sum(x => (decimal?)x.Quantity) ?? 0;
                    var wanted = quantity + existing;

                    if (wanted > productSalesOption.maxSaleQuantityPerDoc.Value + Properties.Settings.Default.QuantityGuard)
                    {
                        throw new Exception($"Не получается продать \"{restModel.ProductName}\" больше чем {productSalesOption.maxSaleQuantityPerDoc} за продажу");
                    }
                }

                // Transaction for receipt update timestamp

                using (var transaction = db.Database.BeginTransaction())
                {
                    // Prices are stored rounded to two decimals, but the amounts are calculated
                    // from the unrounded batch prices.
                    var itemSale = new SaleItem();
                    itemSale.SaleId = Model.Id;
                    itemSale.Id = itemId;
                    itemSale.MarketingScore = 0;
                    itemSale.BatchId = restModel.BatchId;
                    itemSale.PieceCount = restModel.PieceCount;
                    itemSale.ProductId = restModel.ProductId;
                    itemSale.ProductName = restModel.ProductName;
                    itemSale.Quantity = quantity;
                    itemSale.BuyPrice = Math.Round(restModel.PriceBuy, 2);
                    itemSale.SalePrice = Math.Round(restModel.PriceSales, 2);
                    itemSale.SoldPrice = Math.Round(restModel.PriceSales, 2);
                    PackageCalculator.Calculate(quantity, restModel.PieceCount, restModel.PriceBuy);
                    itemSale.BuyAmount = PackageCalculator.TotalAmount;
                    PackageCalculator.Calculate(quantity, restModel.PieceCount, restModel.PriceSales);
                    itemSale.SaleAmount = PackageCalculator.TotalAmount;
                    PackageCalculator.Calculate(quantity, restModel.PieceCount, restModel.PriceSales);
                    itemSale.SoldAmount = itemSale.SaleAmount;
                    itemSale.SupplyItemId = restModel.SupplyItemId;

                    // InsertedIndex continues from the highest index on this receipt, or starts at
                    // 1 for the first line.
                    var lastItem = db.SaleItems.Where(x => x.SaleId == Model.Id).OrderByDescending(x => x.InsertedIndex).FirstOrDefault();
                    if (lastItem != null)
                    {
                        itemSale.InsertedIndex = lastItem.InsertedIndex + 1;
                    }
                    else
                    {
                        itemSale.InsertedIndex = 1;
                    }

                    // A VAT rate configured for sales wins. Without one, a rate of 12 applies
                    // unless the app is in no-VAT mode, in which case the VAT fields are left
                    // unset.
                    var vat = AppSettingsManager.Manager.GetSettingVatOnSale();

                    if (vat.Vat != null)
                    {
                        itemSale.VATAmount = VatCalculator.GetVatAmount(itemSale.SoldAmount, vat.Vat.Value);
                        itemSale.VAT = vat.Vat.Value;
                    }
                    else if (!AppStateManager.IsNoVat)
                    {
                        itemSale.VATAmount = VatCalculator.GetVatAmount(itemSale.SoldAmount, 12);
                        itemSale.VAT = 12;
                    }
                    db.SaleItems.Add(itemSale);
                    // The line is saved before UpdateItems, because the totals query reads saved
                    // lines only.
                    db.SaveChanges();

                    UpdateItems(db);

                    // The stock movement shares the line's Id, which lets RemoveItem and
                    // UpdateItemQuantity find it by line id. It is added with IsActivated set to
                    // false.
                    var batchOperation = new BatchOperation();
                    batchOperation.Id = itemSale.Id;
                    batchOperation.BatchId = batchId;
                    batchOperation.DocId = Model.Id;
                    batchOperation.DocType = DocType.Sale;
                    batchOperation.Quantity = quantity;
                    batchOperation.TimeStamp = GetDatabaseTime();
                    batchOperation.IsActivated = false;

                    db.BatchOperations.Add(batchOperation);
                    db.SaveChanges();

                    //quantity_on_rests for current item can be changed during sale
                    restModel = restService.GetBatchRest(batchId);

                    // Same re-check and rollback as in UpdateItemQuantity, done after the new
                    // movement is saved.
                    if (restModel.Quantity < -(Properties.Settings.Default.QuantityGuard))
                    {
                        transaction.Rollback();
                        throw new Exception("Данного продукта нет на складе");
                    }

                    // Absorbs a leftover within the guard. For example, with a guard of 0.001,
                    // stock 2 and a quantity of 2.0005, the first check gives -0.0005, which
                    // passes. A re-read of -0.0005 then brings the line back to 2.0.
                    if (restModel.Quantity != 0 &&  Math.Abs(restModel.Quantity) <= Properties.Settings.Default.QuantityGuard)
                    {
                        batchOperation.Quantity += restModel.Quantity;
                        itemSale.Quantity += restModel.Quantity;
                        db.SaveChanges();
                    }

                    restService.SetUpdateTimeStamp(batchId, true);

                    // Labelled items attach their label to the line within the same transaction,
                    // so a failure there prevents the commit.
                    if (!String.IsNullOrEmpty(productLabel))
                    {
                        ProductLabelListDetailViewModel = ProductLabelListDetailViewModel ?? new ProductLabelListDetailViewModel(null);
                        ProductLabelListDetailViewModel.AddItemForSale(db, itemSale.Id, productLabel);
                    }

                    transaction.Commit();
                }
                // Auto-ordering runs on the still-open context but outside the committed
                // transaction. It inserts the product's visible minimum quantity, or 1 when none
                // is set.
                var appconfigModel = AppConfigManager.Model;
                if (appconfigModel.ProductAutoOrder)
                {
                    var productMirimumService = new ProductOrderService.ProductMiniMumService(db);
                    if (productMirimumService.IsProductAutoOrder(restModel.ProductId))
                        {
                            var minimum = db.ProductMinimums.FirstOrDefault(x => x.ProductId == restModel.ProductId && x.IsHidden == false);
                            productMirimumService.InsertProductMinimum(restModel.ProductId, minimum != null ? minimum.MinimumQuantity : 1);
                        }
                }

                return itemId;
            }
        }
        /// <summary>
        /// Moves the receipt's goods to another branch instead of selling them. After validation it
        /// re-tags the sale's batch operations as a move-out document, deletes the sale and its
        /// lines, and posts the items to the server. The transaction commits only after the POST
        /// returns.
        /// </summary>
        internal MoveOutResponse MoveOut(Guid toBranchId, string notest)
        {

            using (var db = this.DbContext())
            {
                // Compares the preceding sale by number with the local clock, unlike New, which
                // uses database time.
                var previousSale = db.Sales.OrderByDescending(x => x.Number).FirstOrDefault(x=>x.Number < Model.Number);
                if(previousSale!=null)
                if (previousSale.Date>DateTime.Now)
                {
                    throw new Exception("Предыдущая продажи находится в будущем времени!"+ Environment.NewLine+"Создание расхода невозможно!");
                }
                var sale = db.Sales.First(x => x.Id == Model.Id);
                if (sale.SaleState == SaleState.Close)
                {
                    throw new Exception("Нельзя редактировать закрытый чек");
                }

                if (sale.ItemsCount == 0)
                    throw new Exception("Чек пуст");

            }

            var request = new MoveOutCreateRequest();
            request.MoveOutId = Guid.NewGuid();
            request.FromBranchId = AppStateManager.BranchId;
            request.ToBranchId = toBranchId;
            request.Notes = notest;
            var response = new MoveOutResponse();

            using (var db = this.DbContext())
            {

                // The transaction is not in a using block. It is committed explicitly only after
                // the server call, so an exception before that leaves it uncommitted.
                var transaction = db.Database.BeginTransaction();
                foreach (var i in db.BatchOperations.Where(x => x.DocId == Model.Id).ToList())
                {
                    // Stock movements keep their quantities and batches and now belong to the new
                    // move-out id.
                    i.DocId = request.MoveOutId;
                    i.DocType = DocType.MoveOut;
                }

                var saleItems = db.SaleItems.Where(x => x.SaleId == Model.Id).ToList();
                db.SaleItems.RemoveRange(saleItems);




                var sale = db.Sales.FirstOrDefault(x => x.Id == Model.Id);
                db.Sales.Remove(sale);

                db.SaveChanges();

                // The request is built from the in-memory Items, so Load must have been called for
                // this sale beforehand.
                foreach (var i in Items)
                {
                    var item = new MoveDocItemRequest();
                    item.batchId = i.BatchId;
                    item.Quantity = i.Quantity;
                    request.Items.Add(item);
                }
                response = ApiClient.GetInstance().POST<MoveOutResponse>(Properties.Settings.Default.ServerUrl + "/api/MoveOut", request);

                transaction.Commit();
            }

            // Whatever the server returns, the response carries the locally generated move-out id.
            response.MoveOutId = request.MoveOutId;




            return response;

        }
        /// <summary>
        /// Passes the given id to AddItem as the batch id, so it adds a new line of one unit from
        /// that batch with all of AddItem's checks.
        /// </summary>
        internal void AddItemQuantity(Guid ItemId)
        {
            AddItem(ItemId, 1, "");
        }

        /// <summary>
        /// Returns the entity detached from a disposed context, or null when the id is unknown.
        /// </summary>
        internal SaleItem GetSaleItem(Guid LineItemGuid)
        {
            using (var db = this.DbContext())
            {
                return db.SaleItems.FirstOrDefault(x => x.Id == LineItemGuid);
            }
        }

        /// <summary>
        /// Convenience overload that opens its own context, for callers without one.
        /// </summary>
        internal void UpdateItems()
        {
            using (var db = this.DbContext())
            {
                UpdateItems(db);
            }
        }

        /// <summary>
        /// Recomputes the sale header from its saved lines: sums of buy, sold, VAT, discount and
        /// marketing score, plus a line count. With no lines the grouping yields nothing and every
        /// field becomes 0.
        /// </summary>
        internal void UpdateItems(QuameniaKassaContext db)
        {
            var query = from item in db.SaleItems
                        where item.SaleId == Model.Id
                        group item by item.SaleId into g
                        select new
                        {
                            BuyAmount = g.Sum(x => x.BuyAmount),
                            SoldAmount = g.Sum(x => x.SoldAmount),
                            VATAmount = g.Sum(x => x.VATAmount),
                            SaleAmount = g.Sum(x => x.SaleAmount),
                            DiscountAmount = g.Sum(x => x.DiscountAmount),
                            MarketingScore = g.Sum(x => x.MarketingScore),
                            ItemsCount = g.Count()
                        };

            var sale = db.Sales.First(x => x.Id == Model.Id);
            var model = query.FirstOrDefault();

            sale.BuyAmount = model?.BuyAmount ?? 0;
            sale.DiscountAmount = model?.DiscountAmount ?? 0;
            // The header's SaleAmount takes the sum of sold amounts, which is after discounts, not
            // the lines' SaleAmount.
            sale.SaleAmount = model?.SoldAmount ?? 0;
            sale.VATAmount = model?.VATAmount ?? 0;
            sale.DiscountAmount = model?.DiscountAmount ?? 0;
            sale.MarketingScoreAmount = model?.MarketingScore ?? 0;
            sale.ItemsCount = model?.ItemsCount ?? 0;
            db.SaveChanges();
        }

        /// <summary>
        /// Снимает карту лояльности с чека: покупатель отвязывается, сохраняет вызывающий
        /// </summary>
        internal void UpdateDiscountCard(QuameniaKassaContext db)
        {
            db.Sales.First(x => x.Id == Model.Id).CustomerId = null;
        }

        /// <summary>
        /// Postpones the receipt. It rejects closed receipts, a receipt being checked by another
        /// user, empty receipts and zero-quantity lines. It can reassign the receipt to another
        /// user, deletes its payments, stores the notes and sets the Delay state.
        /// </summary>
        public void Delay(AppUser user = null, string notes = "")
        {
            using (var db = this.DbContext())
            {
                var item = db.Sales.First(x => x.Id == Model.Id);
                if (item.SaleState == SaleState.Close)
                {
                    throw new Exception("Нельзя редактировать закрытый чек");
                }

                if (item.SaleState == SaleState.CheckProcess)
                {
                    if (item.UserId != AppStateManager.User.Id)
                    {
                        throw new Exception("Продажа редактируется " + item.UpdatedBy + ". Нельзя завершить продажу");
                    }
                }

                var items = db.SaleItems.Where(x => x.SaleId == Model.Id).ToList();

                if (items.Count == 0)
                {
                    throw new Exception("Чек пуст");
                }

                // A zero quantity blocks the whole receipt, and no line is removed automatically.
                if (items.Any(x => x.Quantity == 0))
                    throw new Exception("Есть позиции с нулевым количеством 0");

                if (user != null)
                {
                    item.CreatedBy = user.Name;
                    item.UpdatedBy = user.Name;
                    item.UserId = user.Id;
                }
                // Payments are discarded, so a delayed receipt has to be paid again later.
                var salePayments = db.SalePayments.Where(x => x.SaleId == Model.Id).ToList();
                db.SalePayments.RemoveRange(salePayments);

                item.Notes = notes;

                item.SaleState = SaleState.Delay;

                db.SaveChanges();
            }
        }

        /// <summary>
        /// Sets a line's total discount. The new price is the sale price minus the discount spread
        /// over the quantity; for example, price 100, quantity 2 and discount 30 give a sold price
        /// of 85 and a per-unit discount of 15. The quantity must be nonzero.
        /// </summary>
        public void ApplayDiscount(Guid LineItemGuid, decimal discountAmount)
        {
            using (var db = this.DbContext())
            {
                var item = db.SaleItems.FirstOrDefault(x => x.Id == LineItemGuid);

                item.DiscountAmount = discountAmount;
                item.SoldPrice = item.SalePrice - (discountAmount / item.Quantity);
                PackageCalculator.Calculate(item.Quantity, item.PieceCount, item.SoldPrice);
                item.SoldAmount = PackageCalculator.TotalAmount;
                // VAT is recomputed only for lines that already have a nonzero rate.
                if (item.VAT != 0)
                {
                    item.VATAmount = VatCalculator.GetVatAmount(item.SoldAmount, item.VAT);
                    item.VAT = item.VAT;
                }

                item.Discount = item.SalePrice - item.SoldPrice;
                // A zero discount clears ManualDiscount, so setting 0 acts as removing the
                // discount.
                if (item.DiscountAmount == 0)
                {
                    item.ManualDiscount = false;
                }
                else
                {
                    item.ManualDiscount = true;
                }

                db.SaveChanges();

                UpdateItems(db);
            }
        }

        /// <summary>
        /// Spreads a receipt-wide discount as one ratio of the sale amounts. For example, a
        /// discount of 50 on a total of 1000 gives 0.05, so a price of 200 becomes 190 and three
        /// units carry a discount of 30. An empty receipt makes the total zero.
        /// </summary>
        public void ApplayDiscountToAllItems(decimal discountAmount)
        {
            using (var db = this.DbContext())
            {
                var items = db.SaleItems.Where(x => x.SaleId == Model.Id).ToList();

                if (items == null)
                {
                    throw new Exception("Невозможная операция");
                }

                decimal buyAmountTotal = items.Sum(x => x.SaleAmount);

                decimal discountCoef = Math.Round(discountAmount / buyAmountTotal, 6);

                foreach (var item in items)
                {
                    // Products with a visible noDiscount option keep their current prices.
                    if (!db.ProductSalesOptions.Any(x => x.productId == item.ProductId && x.noDiscount == true && x.isHidden == false))
                    {
                        item.SoldPrice = Math.Round(item.SalePrice - (item.SalePrice * discountCoef), 10);
                        item.Discount = item.SalePrice - item.SoldPrice;
                        item.DiscountAmount = item.Discount * item.Quantity;
                        PackageCalculator.Calculate(item.Quantity, item.PieceCount, item.SoldPrice);
                        item.SoldAmount = PackageCalculator.TotalAmount;
                        if (item.VAT != 0)
                        {
                            item.VATAmount = VatCalculator.GetVatAmount(item.SoldAmount, item.VAT);
                            item.VAT = item.VAT;
                        }

                        if (item.DiscountAmount == 0)
                        {
                            item.ManualDiscount = false;
                        }
                        else
                        {
                            item.ManualDiscount = true;
                        }
                    }
                }

                db.SaveChanges();

                // The parameterless overload opens a second context, which reads the lines saved
                // just above.
                UpdateItems();
            }
        }

        /// <summary>
        /// Returns true unless a visible option marks the product as non-discountable. A null id is
        /// compared with null in the query.
        /// </summary>
        internal bool HasDiscount(Guid? Id)
        {
            using (var db = this.DbContext())
            {
                return !db.ProductSalesOptions.Any(x => x.productId == Id && x.noDiscount == true && x.isHidden == false);
            }
        }

        /// <summary>
        /// Starts line-by-line checking. Only Delay, CheckProcess or Checked receipts qualify, and
        /// one in CheckProcess must belong to the current user. The receipt is then assigned to
        /// that user and set to CheckProcess.
        /// </summary>
        internal void Completed()
        {
            using (var db = this.DbContext())
            {
                var item = db.Sales.First(x => x.Id == Model.Id);

                if (item.SaleState != SaleState.Delay && item.SaleState != SaleState.CheckProcess && item.SaleState != SaleState.Checked)
                {
                    throw new Exception("Невозможно закрыть производить оплату для чека!");
                }

                if (item.SaleState == SaleState.CheckProcess && item.UserId != AppStateManager.User.Id)
                {
                    throw new Exception("Продажа редактируется " + item.UpdatedBy + ". Нельзя завершить продажу");
                }

                item.UpdatedBy = AppStateManager.User.Name;
                item.UserId = AppStateManager.User.Id;
                item.SaleState = SaleState.CheckProcess;

                db.SaveChanges();
            }
        }

        /// <summary>
        /// Marks one line as checked or unchecked. It checks the in-memory Model state and owner,
        /// so Model must be freshly loaded.
        /// </summary>
        internal void SetChecked(Guid id, bool v)
        {
            if (Model.ReceiptState != SaleState.CheckProcess && Model.ReceiptState != SaleState.Checked)
            {
                throw new Exception("Нельзя редактировать этот документ");
            }

            if (Model.UserId != AppStateManager.User.Id)
            {
                throw new Exception("Продажа редактируется " + Model.UpdatedBy + ". Нельзя завершить продажу");
            }

            bool refreshForm = false;

            using (var db = this.DbContext())
            {
                // Update item

                var item = db.SaleItems.First(x => x.Id == id);
                // The flag is saved before the reload and before the max query, so the line being
                // checked is already counted there.
                item.IsChecked = v;
                db.SaveChanges();

                var service = new SaleItemService(db);
                Items.Clear();
                Items.AddRange(service.Get(Model.Id).OrderBy(x => x.Order).ToList());



                // Update checked order

                if (v)
                {
                    // The next check order is one past the highest on this receipt. For example,
                    // with 1 and 2 already used, this line gets 3. Unchecking resets it to 0.
                    var nextCheckedOrder = db.SaleItems.Where(x => x.IsChecked == true && x.SaleId == Model.Id).Max(x => (int?)x.CheckedIndex) ?? 0;
                    item.CheckedIndex = nextCheckedOrder + 1;
                }
                else
                {
                    item.CheckedIndex = 0;
                }

                db.SaveChanges();

                // Update sale state

                if (!Items.Any(x => x.IsChecked == false))
                {
                    // When every line is checked, the receipt becomes Checked. Otherwise it
                    // returns to CheckProcess. Either branch sets refreshForm, so Load runs
                    // afterwards.
                    var sale = db.Sales.First(x => x.Id == Model.Id);
                    sale.SaleState = SaleState.Checked;
                    db.SaveChanges();

                    refreshForm = true;
                }
                else if (Items.Any(x => x.IsChecked == false))
                {
                    var sale = db.Sales.First(x => x.Id == Model.Id);
                    sale.SaleState = SaleState.CheckProcess;
                    db.SaveChanges();

                    refreshForm = true;
                }
            }

            // Refresh data


            if (refreshForm)
            {
                Load();
            }
            else
            {


                this.RaisePropertyChanged("Model");
                this.RaisePropertyChanged("ItemsChecked");
                this.RaisePropertyChanged("ItemsForCheck");
            }
        }

        /// <summary>
        /// An exact product label match is tried first. Only when none matches are unchecked lines
        /// whose barcode contains the code used. Every match is checked, and nothing happens when
        /// none match.
        /// </summary>
        internal void SetCheckedByLabel(string code)
        {
            var list = ItemsForCheck.Where(x => x.ProductLabel == code).ToList();
            if (list.Count == 0)
            {
                // Barcode must not be null on unchecked lines, because Contains is called on it.
                list = ItemsForCheck.Where(x => x.Barcode.Contains(code)).ToList();
                if (list.Count == 0)
                {
                    return;
                }
            }

            // The list is taken before the loop, so the Load inside each SetChecked call does not
            // affect the iteration.
            foreach (var item in list)
            {
                SetChecked(item.Id, true);
            }
        }


        /// <summary>
        /// Filled only by RefreshRecommends and starts empty.
        /// </summary>
        public List<RestModel> Recommendations
        {
            get
            {
                return _Recommendations;
            }
            set
            {
                _Recommendations = value;
            }
        }



        /// <summary>
        /// Filled by PriceStockUpdate or ClearDoseDict.
        /// </summary>
        public List<DrugFlatDto> PrescriptionItems
        {
            get
            {
                return _PrescriptionItems;
            }
            set
            {
                _PrescriptionItems = value;
            }
        }

        /// <summary>
        /// Stock in hand of the products that share a recommendation with the receipt's products,
        /// without the products already on the receipt.
        /// </summary>
        internal void RefreshRecommends()
        {
            using (var db = this.DbContext())
            {
                // These are composed queries that run as one database query in the ToList below.
                var saleProductIds = db.SaleItems.Where(x => x.SaleId == Model.Id).Select(x => x.ProductId);
                var recommendationIds = db.Products.Where(p => saleProductIds.Contains(p.Id) && p.RecommendationId != null).Select(p => p.RecommendationId);
                Recommendations = new BatchRestService(db).Rest.Where(r => r.Quantity > 0 && recommendationIds.Contains((Guid?)r.RecommendationId) && !saleProductIds.Contains(r.ProductId)).ToList();
            }
            this.RaisePropertyChanged("Recommendations");
        }

        /// <summary>
        /// The uzpharminfo box group linked to the product, or null.
        /// </summary>
        internal long? GetProductIdUzpharminfo(Guid productId)
        {
            using (var db = this.DbContext())
            {
                // Projects to a nullable value, so a product with no linked row returns null.
                return db.UzPharmInfos.Where(x => x.linkedProductGuid == productId).Select(x => (long?)x.boxGroupId).FirstOrDefault();
            }
        }

        /// <summary>
        /// Both this method and PriceStockUpdate raise the notification under the name DoseDict.
        /// </summary>
        internal void ClearDoseDict()
        {
            PrescriptionItems = new List<DrugFlatDto>();
            this.RaisePropertyChanged("DoseDict");
        }

        /// <summary>
        /// Stores the caller's list as it is; it is not copied.
        /// </summary>
        internal void PriceStockUpdate(List<DrugFlatDto> realData)
        {
            PrescriptionItems = realData;
            this.RaisePropertyChanged("DoseDict");
        }
    }
}
