/*
 * Backs a sale search screen: it loads the sales of a date period with optional employee, shift
 * and product filters, the lines of one chosen sale, and the employee list for the filter. It also
 * acts on a chosen sale by deleting it, reopening it, creating its return, sending it for
 * fiscalization again, or cancelling its returns. The caller sets the filter properties and then
 * calls LoadSales. Each load replaces its list and raises a change notification for it. Every
 * method opens its own database context and disposes it before returning.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using LanvoLix;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Documents.Sales;
using LanvoLix.Models.Settings;
using BelriRa.Views.DocumentView.SaleView;
using BelriRa.Views.SaleReturnView;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Media;
using System.Text;
using System.Windows.Forms;

namespace BelriRa.Views.SaleView
{
    internal partial class SaleSearchViewModel : BaseViewModel
    {
        /// <summary>
        /// Only the date part is used; the range runs from the start of DateFrom to the end of
        /// DateTo.
        /// </summary>
        public DateTime DateFrom { get; set; }

        public DateTime DateTo { get; set; }
        /// <summary>
        /// Adds deleted sales to the sale list and deleted lines to the item list.
        /// </summary>
        public bool IsLoadDeletedSales { get; set; }

        /// <summary>
        /// An empty value means no product filter. Otherwise a sale matches when any of its lines
        /// has a product name containing this text.
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// Null means no employee filter.
        /// </summary>
        public Guid? UserId { get; set; }
        /// <summary>
        /// Zero means no shift filter.
        /// </summary>
        public int ShiftNumber { get; set; }

        public List<SaleModel> Sales { get; set; }
        /// <summary>
        /// A subset of Sales that LoadSales recalculates; it is not loaded separately.
        /// </summary>
        public List<SaleModel> DelayedSales{ get; set; }

        public List<SaleItemModel> SaleItems { get; set; }

        public List<UserLookUpModel> Users { get; set; }

        public SaleSearchViewModel(System.ComponentModel.ISynchronizeInvoke synchronizingObject) : base(synchronizingObject)
        {

            // Both dates start at today, so the first load shows today's sales.
            DateFrom = DateTime.Today;
            DateTo = DateTime.Today;

            // The lists start empty rather than null, so bound controls have something to show
            // before the first load.
            Sales = new List<SaleModel>();
            DelayedSales = new List<SaleModel>();
            SaleItems = new List<SaleItemModel>();
            Users = new List<UserLookUpModel>();
        }

        /// <summary>
        /// Список Сотрудников фильтр
        /// </summary>
        public void LoadUsers()
        {

            using (QuameniaKassaContext context = DbContext())
            {

                // Only active users with branch access are listed, sorted by name.
                Users = context.Users
                    .Where(x=>x.HasAccessToBranch  == true && x.IsActive == true)
                    .Select(x => new UserLookUpModel
                    {
                        Id = x.Id,
                        Name = x.Name,
                        UserName = x.UserName

                    })
                    .OrderBy(x => x.Name)
                    .ToList();
            }
            // This entry has no Id and is inserted after sorting, so it stays first as the "all
            // employees" choice.
            Users.Insert(0, new UserLookUpModel { Name = "Все сотрудники" });
            RaisePropertyChanged(nameof(Users));
        }


        /// <summary>
        /// Загрузка продаж
        /// </summary>
        public void LoadSales()
        {
            // Sales must be loaded first because the delayed list is filtered from it in memory.
            LoadAllSales();
            // Keeps sales in the Delay, Open or PaymentProcess states. Deleted entries are
            // included whenever they are loaded and their state matches.
            DelayedSales = Sales.Where(x=>x.ReceiptState == SaleState.Delay || x.ReceiptState== SaleState.Open || x.ReceiptState == SaleState.PaymentProcess).ToList();
            RaisePropertyChanged(nameof(DelayedSales));
        }
        /// <summary>
        /// Продажи за период с фильтрами сотрудника, смены и товара; удалённые - по флагу
        /// </summary>
        private void LoadAllSales()
        {
            using (QuameniaKassaContext context = DbContext())
            {
                // The upper bound is exclusive and one day past DateTo. For example, with both
                // dates set to the 5th, the range is from the 5th at 00:00 up to, but not
                // including, the 6th at 00:00, which covers the whole day.
                DateTime from = DateFrom.Date, till = DateTo.Date.AddDays(1);
                var sales = context.Sales.Where(x => x.Date >= from && x.Date < till);
                // Each filter is applied only when it is set, so the query grows step by step
                // before it runs.
                if (UserId != null)
                    sales = sales.Where(x => x.UserId == UserId);
                if (ShiftNumber != 0)
                    sales = sales.Where(x => x.ShiftNumber == ShiftNumber);
                if (!string.IsNullOrEmpty(ProductName))
                    sales = sales.Where(x => context.SaleItems.Any(i => i.SaleId == x.Id && i.ProductName.Contains(ProductName)));

                // The customer join is a left join, so sales with no customer still appear, with a
                // null Customer name. Payments and the fiscal record are looked up per sale inside
                // the same query.
                Sales = (from x in sales
                         join c in context.Customers on x.CustomerId equals (Guid?)c.Id into cs
                         from c in cs.DefaultIfEmpty()
                         let payments = context.SalePayments.Where(p => p.SaleId == x.Id)
                         let fiscal = context.FiscalReceipInfos.FirstOrDefault(f => f.SaleId == x.Id)
                         orderby x.Number descending
                         select new SaleModel
                         {
                             // Discount is the share of the pre-discount total: a 10 discount on a
                             // SaleAmount of 90 gives 10 / (90 + 10) = 0.1. When there is no
                             // discount, the division is skipped.
                             Id = x.Id,
                             Number = x.Number,
                             ShiftNumber = x.ShiftNumber,
                             Date = x.Date,
                             ReceiptState = x.SaleState,
                             UpdatedBy = x.UpdatedBy,
                             UserId = x.UserId,
                             ItemsCount = x.ItemsCount,
                             Note = x.Notes,
                             BuyAmount = x.BuyAmount,
                             Amount = x.SaleAmount,
                             VATAmount = x.VATAmount,
                             DiscountAmount = x.DiscountAmount,
                             Discount = x.DiscountAmount == 0 ? 0 : x.DiscountAmount / (x.SaleAmount + x.DiscountAmount),
                             SaleType = x.SaleType,
                             Customer = c.Name,
                             CustomerId = x.CustomerId,
                             FiscalReceiptSeq = fiscal.ReceiptSeq,
                             IsFiscalReceipt = fiscal != null,
                             ParentId = x.ParentId,
                             PaymentCash = payments.Where(p => p.PaymentTypeId == (int)PaymentTypeEnum.Naqt).Sum(p => (decimal?)p.Amount),
                             PaymentUzCard = payments.Where(p => p.PaymentTypeId == (int)PaymentTypeEnum.Uzcard).Sum(p => (decimal?)p.Amount),
                             PaymentHUMO = payments.Where(p => p.PaymentTypeId == (int)PaymentTypeEnum.Humo).Sum(p => (decimal?)p.Amount),
                             PaymentPayme = payments.Where(p => p.PaymentTypeId == (int)PaymentTypeEnum.Payme).Sum(p => (decimal?)p.Amount),
                             PaymentUzum = payments.Where(p => p.PaymentTypeId == (int)PaymentTypeEnum.Uzum).Sum(p => (decimal?)p.Amount),
                             PaymentClick = payments.Where(p => p.PaymentTypeId == (int)PaymentTypeEnum.Click).Sum(p => (decimal?)p.Amount),
                             PaymentCredit = payments.Where(p => p.PaymentTypeId == (int)PaymentTypeEnum.Credit).Sum(p => (decimal?)p.Amount),
                             PaymentUDS = payments.Where(p => p.PaymentTypeId == (int)PaymentTypeEnum.UDS).Sum(p => (decimal?)p.Amount),
                             Insurance = payments.Where(p => p.PaymentTypeId == (int)PaymentTypeEnum.Insurance).Sum(p => (decimal?)p.Amount),
                             Xazna = payments.Where(p => p.PaymentTypeId == (int)PaymentTypeEnum.Xazna).Sum(p => (decimal?)p.Amount),
                             UnifiedQR = payments.Where(p => p.PaymentTypeId == (int)PaymentTypeEnum.UnifiedQR).Sum(p => (decimal?)p.Amount),
                             CreateBy = x.CreatedBy,
                             DMED = context.DmedPrescriptions.Any(d => d.SaleId == x.Id)
                         }).ToList();

                if (IsLoadDeletedSales)
                {
                    // Deleted sales are filtered only by date and employee; the shift and product
                    // filters are not applied. They are appended after the active sales, each
                    // group in descending number order. They carry no payment, customer name or
                    // fiscal data.
                    Sales.AddRange(context.SalesDeleted.Where(x => x.Date >= from && x.Date < till && (UserId == null || x.UserId == UserId)).OrderByDescending(x => x.Number).Select(x => new SaleModel
                    {
                        Id = x.Id,
                        Number = x.Number,
                        ShiftNumber = x.ShiftNumber,
                        Date = x.Date,
                        ReceiptState = x.SaleState,
                        UpdatedBy = x.UpdatedBy,
                        UserId = x.UserId,
                        ItemsCount = x.ItemsCount,
                        Note = x.Notes,
                        Amount = x.SaleAmount,
                        SaleType = x.SaleType,
                        CustomerId = x.CustomerId,
                        CreateBy = x.CreatedBy,
                        IsDeleted = true
                    }).ToList());
                }
            }
            RaisePropertyChanged(nameof(Sales));
        }
        /// <summary>
        /// Удаление продажи
        /// </summary>
        internal void DeleteSale(Guid id)
        {

            using (QuameniaKassaContext context = DbContext())
            {
                // First throws if the id does not exist.
                Sale sale = context.Sales.First(x => x.Id == id);

                // A closed sale cannot be deleted, and neither can an online sale.
                if (sale.SaleState == SaleState.Close)
                    throw new Exception("Продажа уже удалена");
                if (sale.SaleType == SaleType.Online)
                    throw new Exception("Это он-лайн продажа, она будет доступна автоматически.\r\nЕсли вы оформленли, а деньги не вернулись. .");
                // The sale row is kept and only marked as Deleted. It is stamped with the current
                // user.
                sale.SaleState = SaleState.Deleted;
                sale.UpdatedBy = AppStateManager.User.Name;
                sale.UserId = AppStateManager.User.Id;

                // The sale's payments and fiscal records are removed, and the state change is
                // saved with them in one SaveChanges call.
                var salePayments = context.SalePayments.Where(x => x.SaleId == id);

                context.SalePayments.RemoveRange(salePayments);

                var fiscarls = context.FiscalReceipInfos.Where(x => x.SaleId == id);

                context.FiscalReceipInfos.RemoveRange(fiscarls);

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Reopens a deleted sale in the Open state; it refuses closed sales and sales that are not
        /// Deleted. As on deletion, it clears the sale's payments and fiscal records, so the
        /// reopened sale starts unpaid.
        /// </summary>
        internal void ActiveSale(Guid id)
        {
            using (QuameniaKassaContext context = DbContext())
            {
                Sale sale = context.Sales.First(x => x.Id == id);

                if (sale.SaleState == SaleState.Close)
                    throw new Exception("Продажа уже удалена");
                if (sale.SaleState != SaleState.Deleted)
                    throw new Exception("Продажа в активном состоянии");
                sale.SaleState = SaleState.Open;
                sale.UpdatedBy = AppStateManager.User.Name;
                sale.UserId = AppStateManager.User.Id;

                var salePayments = context.SalePayments.Where(x => x.SaleId == id);

                context.SalePayments.RemoveRange(salePayments);

                var fiscarls = context.FiscalReceipInfos.Where(x => x.SaleId == id);

                context.FiscalReceipInfos.RemoveRange(fiscarls);

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Вывод продуктов
        /// </summary>
        public void LoadSaleItems(SaleModel selectedOperation)
        {
            // With no selection, the item list is cleared instead of queried.
            if (selectedOperation == null)
            {
                SaleItems = new List<SaleItemModel>();
            }
            else
            {
                using (QuameniaKassaContext context = DbContext())
                {
                    SaleItemService service = new SaleItemService(context);
                    SaleItems = service.Get(selectedOperation.Id).ToList();

                    if (IsLoadDeletedSales)
                    {
                        // When deleted sales are shown, the sale's deleted lines are added to its
                        // normal ones.
                        SaleItems.AddRange(service.DeletedGet(selectedOperation.Id).ToList());
                    }

                    // Sorting after the merge puts normal and deleted lines together in their
                    // original line order.
                    SaleItems = SaleItems.OrderBy(x => x.Order).ToList();
                }
            }

            RaisePropertyChanged(nameof(SaleItems));
        }

        /// <summary>
        /// Возврат продажи
        /// </summary>
        internal string ReturnSale(Guid id)
        {
            string errors = string.Empty;
            using (QuameniaKassaContext context = DbContext())
            {
                // The sale is loaded through the detail model to read its state and line items.
                // A new return of the same sale then takes the stock back.
                SaleDetailViewModel saleDetailViewModel = new SaleDetailViewModel(null);
                saleDetailViewModel.Attach(id);
                saleDetailViewModel.Load();

                // Only closed sales can be returned; any other state throws before a return is
                // created.
                if (saleDetailViewModel?.Model.ReceiptState != SaleState.Close)
                    throw new Exception("Возврат возможен только у оплаченных Продаж");

                // Create starts a return for this sale, and each original line is then added to it
                // in line order.
                SaleReturnViewModel saleReturnViewModel = new SaleReturnViewModel(null);
                saleReturnViewModel.Create(id);
                StringBuilder error = new StringBuilder();
                foreach (var item in saleDetailViewModel.Items.OrderBy(x => x.Order).ToList())
                {
                    try
                    {
                        // The call returns the id of the new return line, which links the copied
                        // labels and the scanned count below. The marketing score is passed
                        // negated.
                        var labels = saleReturnViewModel.AddItemWithPrice(item.BatchId, item.Quantity, item.ProductLabel, (decimal)(item.MarketingScore * -1), item.Discount ?? 0, item.DiscountAmount ?? 0, item.SalePrice);

                        var labelReturn = context.SaleItemProductLabels.Where(x => x.SaleLineItemId == item.Id).ToList();

                        foreach (var label in labelReturn)
                        {
                            // Each product label of the original line is copied onto the return
                            // line with its quantity negated. For example, a label with quantity 2
                            // becomes -2.
                            SaleItemProductLabel saleItemProductLabel = new SaleItemProductLabel
                            {
                                Id = Guid.NewGuid(),
                                ProductLabel = label.ProductLabel,
                                Quantity = label.Quantity * -1,
                                SaleLineItemId = labels,
                                CreatedDate = DateTime.Now
                            };
                            context.SaleItemProductLabels.Add(saleItemProductLabel);
                            context.SaveChanges();
                        }

                        var saleItem = context.SaleItems.FirstOrDefault(x => x.Id == labels);
                        // The scanned label count of the original line is carried over to the new
                        // return line.
                        saleItem.ScannedProductLabelCount = item.ScannedProductLabelCount;
                        context.SaveChanges();
                        
                    }
                    catch (Exception ex)
                    {
                        // A failure on one line is recorded and the loop moves on, so the other
                        // lines are still added to the return.
                        error.AppendLine(ex.Message);
                    }

                }

                // Holds one message per failed line, separated by line breaks, and is empty when
                // every line succeeded.
                return  error.ToString();

            }
        }
        /// <summary>
        /// Sends a sale whose fiscalization failed to the fiscal module again, stores its fiscal
        /// receipt and closes it. Returns the error text, empty when the receipt was made.
        /// </summary>
        internal string CloseFiscalReceipt(Guid id)
        {
            try
            {
                // If sending to the fiscal module throws, nothing is stored and the sale's state
                // is unchanged.
                var factory = new BelriRa.MELDEVIOFiscalization.FiscalizationManagerFactory();
                var result = factory.GetManager().SendReceiptToMELDEVIO(id);
                using (QuameniaKassaContext context = DbContext())
                {
                    // The fiscal record comes from the module's answer. The fiscalization app type
                    // comes from the factory's settings.
                    context.FiscalReceipInfos.Add(new FiscalReceipInfo
                    {
                        SaleId = id,
                        DateTime = result.DateTime,
                        FiscalSign = result.FiscalSign,
                        QrCodeURL = result.QRCodeURL,
                        ReceiptSeq = result.ReceiptSeq,
                        TerminalId = result.TerminalID,
                        FiscalizationAppType = factory.Settings.FiscalizationAppType,
                        ZReportNumber = result.ZReportNumber,
                        AppSerialNumber = result.AppSerialNumber
                    });
                    // The receipt record and the Close state are saved together in one SaveChanges
                    // call.
                    context.Sales.First(x => x.Id == id).SaleState = SaleState.Close;
                    context.SaveChanges();
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Deletes the returns made of the sale; a return already processed refuses.
        /// </summary>
        internal void CancelReturnSale(Guid id)
        {
            List<Guid> returns;
            using (QuameniaKassaContext context = DbContext())
            {
                // The ids of every sale whose ParentId is this sale are collected first, and the
                // context is closed before the return deletions begin.
                returns = context.Sales.Where(x => x.ParentId == id).Select(x => x.Id).ToList();
            }
            // Each return is deleted through its own view model. An exception from Delete stops
            // the loop, and returns deleted before it stay deleted.
            foreach (var returnId in returns)
            {
                var saleReturnViewModel = new SaleReturnViewModel(null);
                saleReturnViewModel.SetId(returnId);
                saleReturnViewModel.Delete();
            }
        }
    }
}
