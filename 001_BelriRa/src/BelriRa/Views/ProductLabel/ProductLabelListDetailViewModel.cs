/*
 * Manages the marking codes attached to one receipt line: it loads them together with the quantity
 * still to be scanned, adds a code for a sale or for a return, and deletes a code. LoadItems,
 * AddItem and DeleteItem each open and dispose their own context. AddItemForSale and
 * AddItemForReturn work on the context they are given and save through it. Adding and deleting are
 * refused unless the receipt is Open, PaymentProcess or Delay. Adding and deleting also keep the
 * line's ScannedProductLabelCount in step with its labels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using LanvoLix;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Documents.Sales;
using BelriRa.MELDEVIOFiscalization;

namespace BelriRa.Views.ProductLabel
{
    public class ProductLabelListDetailViewModel : BaseViewModel
    {
        public ProductLabelListDetailViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
            new FiscalizationManagerFactory();
        }

        public List<SaleItemProductLabel> Items { get; set; }
        /// <summary>
        /// Sets RemainingQuantity to the line quantity minus the sum of its label quantities, then
        /// loads the labels in creation order. For example, a line of 3 with labels totalling 2
        /// leaves 1. Throws if the line does not exist.
        /// </summary>
        public void LoadItems(Guid saleItemId)
        {
            using (var context = DbContext())
            {
                // The nullable cast lets an empty label set sum to null in SQL instead of failing,
                // and the null then counts as 0 below.
                var scannedQuantity = context.SaleItemProductLabels.Where(x => x.SaleLineItemId == saleItemId).Sum(p => (decimal?)p.Quantity);
                var saleItem = context.SaleItems.FirstOrDefault(x => x.Id == saleItemId);
                if (saleItem == null)
                    throw new Exception("Позиция чека не найдена");
                RemainingQuantity = saleItem.Quantity - (scannedQuantity ?? 0);
                Items = context.SaleItemProductLabels.Where(x => x.SaleLineItemId == saleItemId).OrderBy(x => x.CreatedDate).ToList();
            }

            // Listeners are notified only after the context is disposed and both Items and
            // RemainingQuantity hold new values.
            RaisePropertyChanged("ItemChanged");

        }

        public decimal RemainingQuantity { get; set; }

        /// <summary>
        /// The receipt's SaleType decides whether the code is recorded as a sold unit or as a
        /// returned one. A type matching neither branch adds nothing.
        /// </summary>
        public void AddItem(Guid saleItemId, string productLabel)
        {
            using (var context = DbContext())
            {
                var sale = context.SaleItems.Join(context.Sales, a => a.SaleId, b => b.Id, (lineItem, saleDoc) => new { lineItem, saleDoc })
                    .Where(k => k.lineItem.Id == saleItemId)
                    .Select(x => x.saleDoc).FirstOrDefault();
                if (sale.SaleType == SaleType.RetailSale || sale.SaleType == SaleType.RetailSale)
                {
                    AddItemForSale(context, saleItemId, productLabel);
                }
                if (sale.SaleType == SaleType.ReturnFromCustomer)
                {
                    AddItemForReturn(context, saleItemId, productLabel);
                }
            }
        }

        /// <summary>
        /// The new label's quantity is whatever is left on the line, capped at 1. For example, a
        /// line of 3 with 2 scanned gives 1, a line of 2.5 with 2 scanned gives 0.5, and a line of
        /// 2 with 2 scanned throws.
        /// </summary>
        public void AddItemForSale(QuameniaKassaContext context, Guid saleItemId, string productLabel)
        {
            if (productLabel.Length > 128)
                throw new Exception("Длинна кода маркировки превышает");
            // The labels are read before the new one is added, so their count plus one becomes
            // ScannedProductLabelCount.
            var productLabels = context.SaleItemProductLabels.Where(x => x.SaleLineItemId == saleItemId).ToList();
            var scannedQuantity = productLabels.Sum(a => a.Quantity);
            var saleLineItem = context.SaleItems.FirstOrDefault(x => x.Id == saleItemId);
            var saleId = context.Sales.FirstOrDefault(x => x.Id == saleLineItem.SaleId);
            if (saleId.SaleState != SaleState.Open && saleId.SaleState != SaleState.PaymentProcess && saleId.SaleState != SaleState.Delay)
            {
                throw new Exception("Чек уже пробит добавление кодов маркировки невозможно");
            }
            var currentQuantity = saleLineItem.Quantity - scannedQuantity;
            RemainingQuantity = currentQuantity;

            if (currentQuantity > 1)
            {
                currentQuantity = 1;
            }

            if (currentQuantity <= 0 || scannedQuantity + currentQuantity > saleLineItem.Quantity)
            {
                throw new Exception("Добавлять больше чем куплено");
            }

            if (AppConfigManager.Model.TakeAccountProductLabel)
            {
                if (AppConfigManager.Model.TakeIntoAccountAllProductLabel)
                {
                    // The sum spans every receipt, and return labels are negative, so sales and
                    // returns cancel out. A code sold once sums to 1, and 1 + 1 = 2 > 1.0002
                    // throws; after a return of -1 it sums to 0 and can be sold again.
                    var quantity = context.SaleItemProductLabels.Where(x => x.ProductLabel == productLabel).Sum(p => (decimal?)p.Quantity);
                    if ((quantity ?? 0) + currentQuantity > (1 + 0.00020m))
                    {
                        throw new Exception("На этот продукт уже было продано");
                    }
                }
                if (AppConfigManager.Model.TakeIntoAccountInReceiptProductLabel)
                {

                    // This stays a query, so Contains becomes part of the SQL below and limits the
                    // check to the lines of this receipt.
                    var saleKioskItems =
                        context.SaleItems.Where(x => x.SaleId == saleId.Id).Select(d => d.Id);
                    if ((context.SaleItemProductLabels.Where(x => x.ProductLabel == productLabel && saleKioskItems.Contains(x.SaleLineItemId)).Sum(p => (decimal?)p.Quantity) ?? 0) + currentQuantity > (1 + 0.00020m))
                    {
                        throw new Exception("На этот продукт уже было продано");
                    }

                }
            }


            var productLabelItem = new SaleItemProductLabel()
            {
                CreatedDate = DateTime.Now,
                Id = Guid.NewGuid(),
                ProductLabel = productLabel,
                Quantity = currentQuantity,
                SaleLineItemId = saleItemId,
            };

            // Set on the tracked line before SaveChanges, so the count and the new label are saved
            // in a single call.
            saleLineItem.ScannedProductLabelCount = productLabels.Count + 1;
            context.SaleItemProductLabels.Add(productLabelItem);
            context.SaveChanges();
        }

        /// <summary>
        /// This mirrors AddItemForSale with negative quantities: the remaining amount is the line
        /// quantity minus what has been scanned, floored at -1. For example, a line of -2 with
        /// nothing scanned gives -1, and the check below still passes because -1 is not below -2.
        /// </summary>
        public void AddItemForReturn(QuameniaKassaContext context, Guid saleItemId, string productLabel)
        {
            if (productLabel.Length > 128)
                throw new Exception("Длинна кода маркировки превышает");

            var productlabels = context.SaleItemProductLabels.Where(x => x.SaleLineItemId == saleItemId).ToList();
            var scannedQuantity = productlabels.Sum(a => a.Quantity);
            var saleLineItem = context.SaleItems.FirstOrDefault(x => x.Id == saleItemId);
            var saleId = context.Sales.FirstOrDefault(x => x.Id == saleLineItem.SaleId);
            if (saleId.SaleState != SaleState.Open && saleId.SaleState != SaleState.PaymentProcess && saleId.SaleState != SaleState.Delay)
            {
                throw new Exception("Чек уже пробит добавление кодов маркировки невозможно");
            }
            var currentQuantity = saleLineItem.Quantity - scannedQuantity;
            RemainingQuantity = currentQuantity;

            if (currentQuantity < -1)
            {
                currentQuantity = -1;
            }

            // It throws when nothing negative remains, or when the new label would take the
            // scanned total below the line quantity.
            if (currentQuantity >= 0 || scannedQuantity + currentQuantity < saleLineItem.Quantity)
            {
                throw new Exception("Добавлять больше чем куплено");
            }

            if (AppConfigManager.Model.TakeAccountProductLabel)
            {
                if (AppConfigManager.Model.TakeIntoAccountAllProductLabel)
                {

                    var quantity = context.SaleItemProductLabels.Where(x => x.ProductLabel == productLabel).Sum(p => (decimal?)p.Quantity);
                    // A code can be returned only as far as it was sold across all receipts. Sold
                    // once gives 1 + (-1) = 0, which passes; never sold gives 0 + (-1) < 0, which
                    // throws.
                    if ((quantity ?? 0) + currentQuantity < 0)
                    {
                        throw new Exception("На этот продукт уже было возвращено");
                    }
                }

                if (AppConfigManager.Model.TakeIntoAccountInReceiptProductLabel)
                {
                    var saleKioskItems =
                        context.SaleItems.Where(x => x.SaleId == saleId.Id).Select(d => d.Id);
                    // Within this receipt, the total for the code may not drop below -1.
                    if ((context.SaleItemProductLabels.Where(x => x.ProductLabel == productLabel && saleKioskItems.Contains(x.SaleLineItemId)).Sum(p => (decimal?)p.Quantity) ?? 0) + currentQuantity < -1)
                    {
                        throw new Exception("На этот продукт уже было возвращено");
                    }

                }
            }

            var productLabelItem = new SaleItemProductLabel()
            {
                CreatedDate = DateTime.Now,
                Id = Guid.NewGuid(),
                ProductLabel = productLabel,
                Quantity = currentQuantity,
                SaleLineItemId = saleItemId,
            };

            saleLineItem.ScannedProductLabelCount = productlabels.Count + 1;
            context.SaleItemProductLabels.Add(productLabelItem);
            context.SaveChanges();
        }

        /// <summary>
        /// First throws if no label has this id. The receipt state is checked before anything is
        /// removed.
        /// </summary>
        public void DeleteItem(Guid id)
        {
            using (var context = DbContext())
            {
                var item = context.SaleItemProductLabels.First(i => i.Id == id);
                var saleLineItem = context.SaleItems.FirstOrDefault(x => x.Id == item.SaleLineItemId);
                var sale = context.Sales.FirstOrDefault(x => x.Id == saleLineItem.SaleId);
                if (sale.SaleState != SaleState.Open && sale.SaleState != SaleState.PaymentProcess && sale.SaleState != SaleState.Delay)
                {
                    throw new Exception("Чек уже пробит удаление кодов маркировки невозможно");
                }
                context.SaleItemProductLabels.Remove(item);
                // The count is decremented but clamped at 0, so it never goes negative even if it
                // was already out of step with the labels.
                saleLineItem.ScannedProductLabelCount = saleLineItem.ScannedProductLabelCount > 0 ? saleLineItem.ScannedProductLabelCount - 1 : 0;
                context.SaveChanges();
            }
        }
    }

}
