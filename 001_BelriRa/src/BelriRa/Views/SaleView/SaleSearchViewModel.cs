using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using LanvoLix;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Documents.Sales;
using BelriRa.Views.DocumentView.SaleView;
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
        public DateTime DateFrom { get; set; }

        public DateTime DateTo { get; set; }
        public bool IsLoadDeletedSales { get; set; }

        public string ProductName { get; set; }

        public Guid? UserId { get; set; }
        public int ShiftNumber { get; set; }

        public List<SaleModel> Sales { get; set; }
        public List<SaleModel> DelayedSales{ get; set; }

        public List<SaleItemModel> SaleItems { get; set; }

        public List<UserLookUpModel> Users { get; set; }

        public SaleSearchViewModel(System.ComponentModel.ISynchronizeInvoke synchronizingObject) : base(synchronizingObject)
        {

            // The default search range is today only.
            DateFrom = DateTime.Today;
            DateTo = DateTime.Today;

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

            using (QuameniaKassaContext context = GetQuameniaKassaContext())
            {

                // Only active users with branch access are offered as a filter.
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
            // This "all staff" entry is inserted after sorting so it always stays first. It has no
            // Id set.
            Users.Insert(0, new UserLookUpModel { Name = "Все сотрудники" });
            RaisePropertyChanged(nameof(Users));
        }


        /// <summary>
        /// Загрузка продаж
        /// </summary>
        public void LoadSales()
        {
            LoadAllSales();
            // Pending sales are the DELAYED, ACTIVE and ONLINE_PAID ones. They are filtered from
            // Sales, so this must run after LoadAllSales has refreshed it.
            DelayedSales = Sales.Where(x=>x.ReceiptState == SaleState.Delay || x.ReceiptState== SaleState.Open || x.ReceiptState == SaleState.PaymentProcess).ToList();
            RaisePropertyChanged(nameof(DelayedSales));
        }
        /// <summary>
        /// Удаление продажи
        /// </summary>
        internal void DeleteSale(Guid id)
        {

            using (QuameniaKassaContext context = GetQuameniaKassaContext())
            {
                // First throws if no sale has this id.
                Sale sale = context.Sales.First(x => x.Id == id);

                if (sale.SaleState == SaleState.Close)
                    throw new Exception("Продажа уже удалена");
                if (sale.SaleState == SaleState.Deleted)
                    throw new Exception("Это он-лайн продажа, она будет доступна автоматически.\r\nЕсли вы оформленли, а деньги не вернулись. .");
                sale.SaleState = SaleState.Deleted;
                sale.UpdatedBy = AppStateManager.User.Name;
                sale.UserId = AppStateManager.User.Id;

                // Payments and fiscal receipt rows are removed in the same SaveChanges as the
                // state change, so all of these changes are saved together.
                var salePayments = context.SalePayments.Where(x => x.SaleId == id);

                context.SalePayments.RemoveRange(salePayments);

                var fiscarls = context.FiscalReceipInfos.Where(x => x.SaleId == id);

                context.FiscalReceipInfos.RemoveRange(fiscarls);

                context.SaveChanges();
            }
        }

        internal void ActiveSale(Guid id)
        {
            using (QuameniaKassaContext context = GetQuameniaKassaContext())
            {
                Sale sale = context.Sales.First(x => x.Id == id);

                if (sale.SaleState == SaleState.Close)
                    throw new Exception("Продажа уже удалена");
                if (sale.SaleState == SaleState.Deleted)
                    throw new Exception("Продажа в активном состоянии");
                sale.SaleState = SaleState.Deleted;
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
            if (selectedOperation == null)
            {
                // With no selection, the item list is cleared rather than left showing the
                // previous sale.
                SaleItems = new List<SaleItemModel>();
            }
            else
            {
                using (QuameniaKassaContext context = GetQuameniaKassaContext())
                {
                    SaleItemService service = new SaleItemService(context);
                    SaleItems = service.Get(selectedOperation.Id).ToList();

                    // Deleted lines are added only when IsLoadDeletedSales is set. The sort below
                    // then merges them into Order sequence.
                    if (IsLoadDeletedSales)
                    {
                        SaleItems.AddRange(service.DeletedGet(selectedOperation.Id).ToList());
                    }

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
            using (QuameniaKassaContext context = GetQuameniaKassaContext())
            {
                // The sale is loaded through the detail model to read its state and line items.
                // The return model then performs the stock changes for the same sale id.
                SaleDetailViewModel saleDetailViewModel = new SaleDetailViewModel(null);
                saleDetailViewModel.Attach(id);
                saleDetailViewModel.Load();

                // Only PAID sales can be returned. Any other state throws before any stock is
                // touched.
                if (saleDetailViewModel?.Model.ReceiptState != SaleState.Close)
                    throw new Exception("Возврат возможен только у оплаченных Продаж");

                SaleReturnViewModel saleReturnViewModel = new SaleReturnViewModel(null);
                saleReturnViewModel.Attach(id);
                StringBuilder error = new StringBuilder();
                // Items are returned in their Order sequence. Each item has its own try block, so
                // one failing item does not stop the rest. Work saved for earlier items stays
                // committed, because SaveChanges runs per item.
                foreach (var item in saleDetailViewModel.Items.OrderBy(x => x.Order).ToList())
                {
                    try
                    {
                        // Reverses the stock for one sold line. The returned value is used below
                        // as the Id of the new sale line, and its labels are written against it.
                        // MarketingScore is passed negated, and a null discount or discount amount
                        // is passed as 0.
                        var labels = saleReturnViewModel.ReturnProductLabelsFromStock(item.BatchId, item.Quantity, item.ProductLabel, (decimal)(item.MarketingScore * -1), item.Discount ?? 0, item.DiscountAmount ?? 0, item.SalePrice);

                        var labelReturn = context.SaleItemProductLabels.Where(x => x.SaleLineItemId == item.Id).ToList();

                        foreach (var label in labelReturn)
                        {
                            // Each scanned label from the original line is copied with a negated
                            // quantity onto the new return line. For example, a label sold with
                            // quantity 2 is recorded as -2.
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

                        // Copies the scanned-label count from the original line onto the return
                        // line so the two match.
                        var saleItem = context.SaleItems.FirstOrDefault(x => x.Id == labels);
                        saleItem.ScannedProductLabelCount = item.ScannedProductLabelCount;
                        context.SaveChanges();
                        
                    }
                    catch (Exception ex)
                    {
                        // Only the message is kept. It is reported with the other items' messages
                        // instead of being thrown.
                        error.AppendLine(ex.Message);
                    }

                }

                // An empty string means every item was returned without an exception.
                return  error.ToString();

            }
        }
    }
}
