/*
 * Converts check item DTOs into the DocumentCheckItem form used in receipts, turning fractional
 * quantities and money into whole numbers; ReceiptDTOExtension.ToReceipt calls it for a receipt's
 * Items.
 */
using MELDEVIO.CashApp.Logics.Models;
using System.Collections.Generic;

namespace MELDEVIO.CashApp.Logics.Extensions
{
    internal static class CheckItemDTOExtension
    {
        /// <summary>
        /// Extension method for CheckItemDTO, turns object into DocumentCheckItem format
        /// </summary>
        internal static List<DocumentCheckItem> ToDocumentCheckItem(this List<DocumentCheckItemDTO> checkItemDtos)
        {
            // A null input gives an empty list rather than null, so a receipt built from a DTO
            // with no Items still gets a non-null Items list.
            if (checkItemDtos == null) return new List<DocumentCheckItem>();

            List<DocumentCheckItem> checkItems = new List<DocumentCheckItem>();

            foreach (var model in checkItemDtos)
            {
                // Amount is scaled by 1000 and the money fields by 100, and the cast drops any
                // fraction without rounding: Amount 1.5 becomes 1500 and Price 12.345 becomes
                // 1234.
                checkItems.Add(new DocumentCheckItem()
                {
                    Amount = (long)(model.Amount * 1000), //умножаю на 1000 см в документации
                    Discount = (long)(model.Discount * 100),
                    Price = (long)(model.Price * 100),
                    VAT = (long)(model.VAT * 100),
                    Other = (long)(model.Other * 100),
                    Barcode = model.Barcode,
                    Name = model.Name,
                    CommissionInfo = model.CommissionInfo,
                    Label = model.Label,
                    PackageCode = model.PackageCode,
                    SPIC = model.SPIC,
                    Units = model.Units,
                    VATPercent = model.VATPercent,
                    OwnerType = model.OwnerType
                });
            }

            return checkItems;
        }
    }
}
