/*
 * Builds a stock query that the database runs, with one row per batch joined to its product and to
 * optional reference data, and takes the remaining quantity from the batch's operations. The
 * context given to the constructor serves every query and update. Rest is deferred, so each read
 * of it or of GetBatchRest runs against the database when enumerated. SetUpdateTimeStamp stamps a
 * batch with database time and can leave the save to the caller.
 */
using LanvoLix;
using LanvoLix.Models;
using LanvoLix.Models.Refs;
using BelriRa.Views.RestView;
using System;
using System.Data.Entity;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BelriRa {
	public class BatchRestService {
		/// <summary>
		/// Shared by Rest and SetUpdateTimeStamp; replacing it through the context property
		/// redirects all later queries and saves.
		/// </summary>
		private QuameniaKassaContext _context;

		public QuameniaKassaContext context {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return _context;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				_context = value;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public BatchRestService(QuameniaKassaContext context) {
			SYtxI70AoHUwMjp0EmY.XXTQFb0IK8ljZ3tfyDs.VbjPR1azf956s();
			this.context = context;
		}

		/// <summary>
		/// Stock by batch, composed and run by the database. The quantity left is the sum of the
		/// batch's operations, whatever their state: outgoing ones (sale, return to the supplier,
		/// move out, write-off) count negative, all others positive.
		/// </summary>
		public IQueryable<RestModel> Rest {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				// Every join after the product is a left join, so missing reference data keeps the
				// batch in the result. The product-keyed joins (barcodes, locations, quick flags,
				// local codes, assortment exceptions, facings) give one row per matching record,
				// so a product with two barcodes yields two rows for each of its batches.
				return from b in context.Batchs
					join p in context.Products on b.ProductId equals p.Id
					join m in context.Manufacturers on p.ManufacturerId equals (Guid?)m.Id into ms
					from m in ms.DefaultIfEmpty()
					join c in context.Countries on m.CountryId equals (Guid?)c.Id into cs
					from c in cs.DefaultIfEmpty()
					join r in context.Recommendations on p.RecommendationId equals (Guid?)r.Id into rs
					from r in rs.DefaultIfEmpty()
					join a in context.ProductAtcCodes on p.AtcId equals (Guid?)a.Id into atcs
					from a in atcs.DefaultIfEmpty()
					join n in context.InternationalNames on p.InternationalNameId equals (Guid?)n.Id into ns
					from n in ns.DefaultIfEmpty()
					join sc in context.StorageConditions on p.StorageConditionId equals (Guid?)sc.Id into scs
					from sc in scs.DefaultIfEmpty()
					join pb in context.ProductBarcodes on p.Id equals pb.ProductId into pbs
					from pb in pbs.DefaultIfEmpty()
					join l in context.ProductLocations on p.Id equals l.ProductId into ls
					from l in ls.DefaultIfEmpty()
					join q in context.ProductQuick on p.Id equals q.ProductId into qs
					from q in qs.DefaultIfEmpty()
					join mx in context.ProductMXIKs on p.Id equals mx.ProductId into mxs
					from mx in mxs.DefaultIfEmpty()
					join ae in context.AssortmentExceptions on p.Id equals ae.ProductId into aes
					from ae in aes.DefaultIfEmpty()
					join f in context.ProductFacings on p.Id equals f.ProductId into fs
					from f in fs.DefaultIfEmpty()
					select new RestModel {
						// Fields from unmatched left joins come out null here, evaluated by the
						// database. Quantity example: a positive operation of 10, a sale of 3 and
						// a customer return stored as -1 give 10 - 3 - (-1) = 8. A batch with no
						// operations gets null from Sum, which becomes 0. RecommendationId falls
						// back to Guid.Empty and IsLabeled to false. IsAssortmentExceptions is
						// true only when a matching exception exists and is not hidden.
						// MaxSaleQuantityPerDoc takes the first non-hidden option, or the default
						// when there is none.
						BatchId = b.Id,
						ProductId = p.Id,
						ProductName = p.Name,
						FactoryName = m.Name,
						Country = c.Name,
						// A sale takes its lines' quantities, a return from a customer its lines' negative ones,
						// so both are subtracted and the return gives the stock back.
						Quantity = context.BatchOperations.Where(o => o.BatchId == b.Id).Sum(o => (decimal?)(o.DocType == DocType.Sale || o.DocType == DocType.ReturnFromCustomer || o.DocType == DocType.Return || o.DocType == DocType.MoveOut || o.DocType == DocType.WriteOff ? -o.Quantity : o.Quantity)) ?? 0m,
						PriceSales = b.SalePrice,
						PriceBuy = b.BuyPrice,
						VAT = b.VAT,
						Series = b.Series,
						ShelfLife = b.ShelfLife,
						ProductMXIK = p.MXIK,
						ProductMXIKLocal = mx.MXIK,
						Barcode = p.Barcode,
						ProductBarcode = pb.Barcode,
						StorageLocation = l.StorageLocation,
						DocumentDate = b.StartTime,
						SuplyQuantity = b.StartQuantity,
						SupplierName = b.SupplierName,
						SupplierId = b.supplierId,
						SupplyItemId = b.supplyItemId,
						ReccomendationName = r.Name,
						RecommendationId = p.RecommendationId ?? Guid.Empty,
						PieceCount = p.PieceCount,
						IsQuickProduct = q.IsQuick,
						Atc = a.Code,
						AtcName = a.Name,
						StartTime = b.StartTime,
						EndTime = b.EndTime,
						ReferentDate = p.ReferentDate,
						ReferentPrice = p.ReferentPrice,
						MaxSaleQuantityPerDoc = context.ProductSalesOptions.Where(o => o.productId == p.Id && o.isHidden == false).Select(o => o.maxSaleQuantityPerDoc).FirstOrDefault(),
						SearchVariants = p.SearchVariants,
						IsAssortmentExceptions = ae != null && !ae.IsHidden,
						IsByPrescription = p.IsByPrescription,
						isNarcotic = p.isNarcotic,
						MeldevioPackageName = p.MeldevioPackageName,
						MeldevioPackageCode = p.MeldevioPackageCode,
						IsSaleByPieceDenied = p.IsSaleByPieceDenied,
						MinSalePieceQuantity = p.MinSalePieceQuantity,
						UpdatedTimeStamp = b.UpdatedTimeStamp,
						IsLabeled = p.IsLabeled ?? false,
						StorageCondition = sc.Name,
						Temperature = sc.Temperature,
						InternationNames = n.Name,
						ProductFacingQuantity = f.Quantity,
						QuameniaId = p.QuameniaId
					};
			}
		}

		/// <summary>
		/// One batch of Rest, or null for an unknown id.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RestModel GetBatchRest(Guid batchId) {
			// The filter runs in the database; when the joins give several rows for the batch,
			// whichever comes first is returned.
			return Rest.FirstOrDefault(r => r.BatchId == batchId);
		}

		/// <summary>
		/// Looks the batch up through the shared context and changes only its UpdatedTimeStamp.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetUpdateTimeStamp(Guid batchId, bool callSaveChanges = true) 	{
			Batch val = context.Batchs.FirstOrDefault((Batch i) => i.Id == batchId);
			// An unknown id changes nothing and reports nothing.
			if (val == null) {
				return;
			}
			DateTime value = new Views.BaseViewModel().GetDatabaseTime();
			// Rebuilding the value drops fractions of a second, so 10:15:30.742 is stored as
			// 10:15:30.
			val.UpdatedTimeStamp = new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second);
			// With false, the change stays tracked in the context until the caller's own
			// SaveChanges, which lets several updates share one save.
			if (callSaveChanges) {
				context.SaveChanges();
			}
		}
	}
}
