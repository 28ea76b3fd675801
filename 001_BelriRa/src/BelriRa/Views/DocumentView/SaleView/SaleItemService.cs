/*
 * Builds read queries that turn the stored lines of one sale into SaleItemModel rows. One query
 * reads live lines and enriches them from batch, product, manufacturer, location and ProductMXIKs
 * tables. The other reads archived lines. Both return queries that have not yet run: the database
 * executes them only when the caller enumerates the result, so the context must still be open at
 * that point.
 */
using LanvoLix;
using LanvoLix.Models.Documents;
using BelriRa.Views.SaleView;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BelriRa.Views.DocumentView.SaleView
{
    /// <summary>
    /// Holds a context and builds queries over it; it changes no data.
    /// </summary>
    public class SaleItemService {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SaleItemService(QuameniaKassaContext context)
        {
            this.context = context;
        }

        public QuameniaKassaContext context { get; set; }
        /// <summary>
        /// Lines of one sale with their batch and product details, run by the database.
        /// </summary>
        public IQueryable<SaleItemModel> Get(Guid saleId)
        {
            // Every join is a left join (into plus DefaultIfEmpty), so a line still appears when
            // its batch, product, manufacturer, location or ProductMXIKs row is missing, and those
            // fields come back null. Location and ProductMXIKs are joined on ProductId alone, so a
            // product with 2 location rows and 2 ProductMXIKs rows yields 4 rows for the same sale
            // line.
            return from si in context.SaleItems
                   where si.SaleId == saleId
                   join b in context.Batchs on si.BatchId equals b.Id into bs
                   from b in bs.DefaultIfEmpty()
                   join p in context.Products on si.ProductId equals p.Id into ps
                   from p in ps.DefaultIfEmpty()
                   join m in context.Manufacturers on p.ManufacturerId equals (Guid?)m.Id into ms
                   from m in ms.DefaultIfEmpty()
                   join l in context.ProductLocations on si.ProductId equals l.ProductId into ls
                   from l in ls.DefaultIfEmpty()
                   join mx in context.ProductMXIKs on si.ProductId equals mx.ProductId into mxs
                   from mx in mxs.DefaultIfEmpty()
                   select new SaleItemModel
                   {
                       // MXIK prefers the ProductMXIKs value and falls back to the product's own.
                       // IsLabeled turns a missing flag into false. PrescriptionNumber takes one
                       // DmedPrescriptions row for this line, with no order set, or the default
                       // value when none exists.
                       Id = si.Id,
                       ProductId = si.ProductId,
                       BatchId = si.BatchId,
                       Order = si.InsertedIndex,
                       CheckOrder = si.CheckedIndex,
                       ProductName = si.ProductName,
                       FactoryName = m.Name,
                       Quantity = si.Quantity,
                       PiecesCount = si.PieceCount,
                       SalePrice = si.SalePrice,
                       BuyPrice = si.BuyPrice,
                       Series = b.Series,
                       ShelfLife = b.ShelfLife,
                       VAT = si.VAT,
                       TotalBuyPrice = si.BuyAmount,
                       TotalSalePrice = si.SaleAmount,
                       TotalSoldPrice = si.SoldAmount,
                       VATAmount = si.VATAmount,
                       Discount = si.Discount,
                       DiscountAmount = si.DiscountAmount,
                       Barcode = p.Barcode,
                       MXIK = mx.MXIK ?? p.MXIK,
                       ProductLabel = si.ProductLabel,
                       StorageLocation = l.StorageLocation,
                       MeldevioPackageName = p.MeldevioPackageName,
                       MeldevioPackageCode = p.MeldevioPackageCode,
                       MarketingScore = si.MarketingScore,
                       ManualDiscount = si.ManualDiscount,
                       SoldPrice = si.SoldPrice,
                       IsChecked = si.IsChecked,
                       ScannedProductLabelCount = si.ScannedProductLabelCount,
                       IsLabeled = p.IsLabeled ?? false,
                       ReferentPrice = p.ReferentPrice,
                       IsDeleted = false,
                       PrescriptionNumber = context.DmedPrescriptions.Where(d => d.SaleItemId == si.Id).Select(d => d.PrescriptionId).FirstOrDefault()
                   };
        }

        /// <summary>
        /// Deleted lines of one sale, marked IsDeleted.
        /// </summary>
        public IQueryable<SaleItemModel> DeletedGet(Guid saleId)
        {
            // Only the batch is joined here, so fields such as CheckOrder, FactoryName, Barcode,
            // MXIK and StorageLocation are never set and keep the model's defaults.
            return from si in context.SaleItemsDeleted
                   where si.SaleId == saleId
                   join b in context.Batchs on si.BatchId equals b.Id into bs
                   from b in bs.DefaultIfEmpty()
                   select new SaleItemModel
                   {
                       // IsDeleted is true for these rows, while Get sets it false for live lines.
                       Id = si.Id,
                       ProductId = si.ProductId,
                       BatchId = si.BatchId,
                       Order = si.InsertedIndex,
                       ProductName = si.ProductName,
                       Quantity = si.Quantity,
                       PiecesCount = si.PieceCount,
                       SalePrice = si.SalePrice,
                       BuyPrice = si.BuyPrice,
                       Series = b.Series,
                       ShelfLife = b.ShelfLife,
                       VAT = si.VAT,
                       TotalBuyPrice = si.BuyAmount,
                       TotalSalePrice = si.SaleAmount,
                       TotalSoldPrice = si.SoldAmount,
                       VATAmount = si.VATAmount,
                       Discount = si.Discount,
                       DiscountAmount = si.DiscountAmount,
                       ProductLabel = si.ProductLabel,
                       MarketingScore = si.MarketingScore,
                       ManualDiscount = si.ManualDiscount,
                       SoldPrice = si.SoldPrice,
                       IsDeleted = true
                   };
        }
    }
}
