/*
 * Moves a sale, or a single sale line, from its live table into a matching deleted-rows table on
 * the given context. Both methods only stage these removals and additions on the context; nothing
 * here saves them.
 */
using LanvoLix;
using LanvoLix.Models.Documents;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BelriRa.DataLayer.Methods.Cloud {
	internal class SalesDeleted {
		//-----------------------------------------------------------------------------------------------------------	
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DeleteSale(QuameniaKassaContext context, Guid saleId)
		{

			var sale = context.Sales.FirstOrDefault(x => x.Id == saleId);
			if (sale == null)
			{
				throw new Exception($"Reject with ID - {saleId} not found");
			}

			context.Sales.Remove(sale);

			// The JSON round trip copies each property whose name matches between the two types.
			// Properties the archive type lacks are dropped, and ones only it has stay at their
			// defaults.
			var saleDeleted = JsonConvert.DeserializeObject<SaleDeleted>(JsonConvert.SerializeObject(sale));
			context.SalesDeleted.Add(saleDeleted);

			List<SaleItem> saleItems = context.SaleItems.Where(x => x.SaleId == saleId).ToList();

			// With no lines, the sale's removal and its archive copy are still staged.
			if (saleItems.Count == 0)
			{
				return;
			}
			context.SaleItems.RemoveRange(saleItems);

			var saleItemDeleted = JsonConvert.DeserializeObject<List<SaleItemDeleted>>(JsonConvert.SerializeObject(saleItems));
			context.SaleItemsDeleted.AddRange(saleItemDeleted);
		}

		//-----------------------------------------------------------------------------------------------------------	
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DeleteSaleItem(QuameniaKassaContext context, Guid saleItemID)
		{

			var saleItem = context.SaleItems.FirstOrDefault(x => x.Id == saleItemID);
			if (saleItem == null)
			{
				throw new Exception($"Sale - {saleItemID} not found");
			}
			context.SaleItems.Remove(saleItem);

			// Skips the archive copy when a row with this ID is already there, so repeating a
			// delete adds no second archive row.
			if (!context.SaleItemsDeleted.Any(x => x.Id == saleItemID))
			{
				var saleItemDeleted = JsonConvert.DeserializeObject<SaleItemDeleted>(JsonConvert.SerializeObject(saleItem));
				context.SaleItemsDeleted.Add(saleItemDeleted);
			}
		}
	}
}
