/*
 * Fiscalizes a stored sale or refund through an online cash-register service and returns the
 * fiscal data the service reports back. Each send method reads the sale, its payments and its line
 * items from a fresh database context and builds a request DTO with money in hundredths. It writes
 * an indented JSON copy of that request to a local folder, then shows a modal form while a
 * background task logs in and sends it. The result is built from the form's FiscalInfo. The other
 * interface operations either throw NotSupportedException or do nothing.
 */
using Newtonsoft.Json;
using OnlineKassa_Library;
using OnlineKassa_Library.DTOs.RequestModels;
using LanvoLix;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Documents.Sales;
using BelriRa.MELDEVIOFiscalization;
using BelriRa.OnlineNKM;
using BelriRa.Printing;
using BelriRa.Properties;
using BelriRa.Views.DocumentView.SaleView;
using BelriRa.Views.SaleView;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;

namespace BelriRa.OnlineNKM
{
    /// <summary>
    /// Implements IFiscalizationManager over one OnlineKassaService created from the saved
    /// settings. Only the two send methods and PrintReceipt do anything without throwing.
    /// </summary>
    public class OnlineNkmManagerPAXA9302 : IFiscalizationManager
    {
        public bool IsEnabled { get; set; } 

        /// <summary>
        /// Shared by both send paths. It is also handed to the payment info form, which reads the
        /// terminal's answer for the same request id.
        /// </summary>
        public OnlineKassaService onlineNKMService;

        public OnlineNkmManagerPAXA9302()
        {
            // Settings are read once here, so later changes to the settings model do not reach
            // this instance's service or IsEnabled.
            var settingsModel = OnlineNKMPAXA930SettingsViewModel.Manager.Model;
            onlineNKMService = new OnlineKassaService(settingsModel.ServerWS, settingsModel.UsernameForLogin, settingsModel.Username, settingsModel.Password);
            IsEnabled = settingsModel.isActive;
        }

        public string DisplayName => Resources.KKTClient_OnlineNKM;
        

        /// <summary>
        /// CheckStatus, CloseShift, GetCurrentShift, OpenShift, PrintCurrentZReport,
        /// SendAdvanceCheck, SendCreditCheck and the two-argument refund overload all throw
        /// NotSupportedException, so callers must not route these operations to this manager.
        /// </summary>
        public void CheckStatus()
        {
            throw new NotSupportedException("not supported for OnlineNKM PAX A920");
        }

        public void CloseShift()
        {
            throw new NotSupportedException("not supported for OnlineNKM");
        }

        public VirtualPOSShiftInfo GetCurrentShift()
        {
            throw new NotSupportedException("not supported for OnlineNKM");
        }

        public void OpenShift()
        {
            throw new NotSupportedException("not supported for OnlineNKM");
        }

        public void PrintCurrentZReport()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Has no effect here; both send requests set shouldPrintReceipt = true instead.
        /// </summary>
        public void PrintReceipt(Guid ReceipId)
        {
        }

        public FiscalizationResult SendAdvanceCheck(Guid ReceiptId, decimal ReceivedCash, decimal ReceivedCard)
        {
            throw new NotSupportedException("not supported for OnlineNKM");
        }

        public FiscalizationResult SendCreditCheck(Guid ReceiptId, decimal ReceivedCash, decimal ReceivedCard)
        {
            throw new NotSupportedException("not supported for OnlineNKM");
        }

        /// <summary>
        /// Builds a sale request for the receipt with amounts converted to hundredths and payments
        /// folded into three kinds. Products are split per product label and renamed where names
        /// repeat. It then sends the request through the form and maps the returned fiscal info
        /// into a FiscalizationResult. It throws if the sale is missing, a line has an unaccepted
        /// VAT, or the form closes without OK.
        /// </summary>
        public FiscalizationResult SendReceiptToMELDEVIO(Guid ReceiptId)
        {
            var r = new SaleRequestDTO();
            var sale = new Sale();
            using (var db = KassaContextFactory.CreateContext())
            {
                // First throws when no sale has this id, so a missing receipt fails before
                // anything is written or sent.
                sale = db.Sales.First(_ => _.Id == ReceiptId);
                r.id = ReceiptId;
                // Amounts are hundredths truncated by the int cast: SaleAmount 150.25 and
                // DiscountAmount 10 give amount 16025, discountAmount 1000 and totalAmount 15025.
                r.data = new SaleRequestDTOData()
                {
                    amount = (int)((sale.SaleAmount + sale.DiscountAmount) * 100.0m),
                    discountAmount = (int)(sale.DiscountAmount * 100.0m),
                    totalAmount = (int)(sale.SaleAmount * 100.0m),
                    saleType = "SALE",
                    shouldPrintReceipt = true
                };


                var payments = db.SalePayments.Where(_ => _.SaleId == ReceiptId).ToList();
                r.data.payments = new List<SaleRequestDTOPayment>();
                // Payment type ids are folded into the three terminal payment kinds. Id 40 is
                // counted as PRODUCT_EXCHANGE only. A kind whose total is
                // zero is left out.
                var paid = payments.Where(_ => _.PaymentTypeId == 80 || _.PaymentTypeId == 1 || _.PaymentTypeId == 90 || _.PaymentTypeId == 60).Sum(_ => _.Amount);
                if (paid != 0)
                {
                    // The cast truncates toward zero, so a summed amount of 12.345 is sent as
                    // 1234.
                    r.data.payments.Add(new OnlineKassa_Library.DTOs.RequestModels.SaleRequestDTOPayment() { amount = (int)(paid * 100m), paymentType = "CARD" });
                }

                paid = payments.Where(_ => _.PaymentTypeId == 20 || _.PaymentTypeId == 40).Sum(_ => _.Amount);
                if (paid != 0)
                {
                    r.data.payments.Add(new OnlineKassa_Library.DTOs.RequestModels.SaleRequestDTOPayment() { amount = (int)(paid * 100m), paymentType = "PRODUCT_EXCHANGE" });
                }
                paid = payments.Where(_ => _.PaymentTypeId == 21 || _.PaymentTypeId == 41 || _.PaymentTypeId == 42 || _.PaymentTypeId == 25).Sum(_ => _.Amount);
                if (paid != 0)
                {
                    r.data.payments.Add(new OnlineKassa_Library.DTOs.RequestModels.SaleRequestDTOPayment() { amount = (int)(paid * 100m), paymentType = "CASH" });
                }


                // Lines are ordered by their Order value; the product list and the duplicate
                // numbering below follow this order.
                var items = new SaleItemService(db).Get(r.id).ToList().OrderBy(_ => _.Order).ToList();
                foreach (var saleLineItem in items)
                {
                    // The check runs over every line before any product is built, so one bad VAT
                    // rejects the whole receipt. Only the integer part of VAT is compared with 0,
                    // 12 and 6.
                    if ((int)saleLineItem.VAT != 0 && (int)saleLineItem.VAT != 12 && (int)saleLineItem.VAT != 6)
                    {
                        throw new Exception($"У товара \"{saleLineItem.ProductName}\" ошибка. Параметр НДС {saleLineItem.VAT}%");
                    }
                }

                var products = new List<SaleRequestDTOProduct>();
                foreach (var item in items)
                {
                    // Tracks how much of the line's quantity is already covered by labelled
                    // entries. Each label becomes its own product with that label's quantity.
                    decimal count = 0;
                    var labels = db.SaleItemProductLabels.Where(_ => _.SaleLineItemId == item.Id).ToList();
                    foreach (var itemLabel in labels)
                    {
                        count += itemLabel.Quantity;
                        var product = SaleRequestDTOProductFactory(itemLabel.Quantity, item, itemLabel.ProductLabel.ToString());
                        products.Add(product);
                    }
                    // Whatever quantity the labels do not cover goes into one unlabelled product.
                    // For example, a line of 5 with two labels of 1 each yields two labelled
                    // products and one of 3.
                    if (item.Quantity - count != 0)
                    {
                        var quantity = item.Quantity - count;
                        var product = SaleRequestDTOProductFactory(quantity, item, "");
                        products.Add(product);
                    }

                }
                // Products sharing a name are grouped together, and every one after the first gets
                // an index prefix on both id and name. Three entries named Tea_X become Tea_X,
                // 1_Tea_X and 2_Tea_X. Amount is also rounded to three decimals here.
                r.data.products = products.GroupBy(_ => _.name).SelectMany(a => a.Select((c, i) => new SaleRequestDTOProduct() { amount = Math.Round(c.amount, 3), barcode = c.barcode, commissionPINFL = c.commissionPINFL, commissionTIN = c.commissionTIN, discountAmount = c.discountAmount, id = i > 0 ? i.ToString() + "_" + c.id : c.id, name = i > 0 ? i.ToString() + "_" + c.name : c.name, isDecimalUnits = false, labels = c.labels, packageCode = c.packageCode, price = c.price, psid = c.psid, unitCode = c.unitCode, units = c.units, vat = c.vat, customTotalPrice = c.customTotalPrice })).ToList();

            }
            // The request is saved as indented JSON before it is sent, so a copy exists even if
            // sending or the form fails.
            string folder = @"Uzb/USBokketka";
            var t = JsonConvert.SerializeObject(r, Newtonsoft.Json.Formatting.Indented);
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            // Named after the sale number, so sending the same sale again overwrites its earlier
            // file.
            File.WriteAllText(folder + @"\Sale_" + sale.Number + ".json", t);


            // The form receives the service and the request id; its FiscalInfo is what this method
            // returns from.
            OnlineNKMPaymentInfoForm2 f2 = new OnlineNKMPaymentInfoForm2(onlineNKMService, r.id);
            // Sending starts from the Shown event, so the dialog is already on screen when the
            // background task logs in and then sends the sale. Login always precedes Sale, with a
            // one-second pause before each.
            f2.Shown += (_, __) => Task.Factory.StartNew(() =>
            {
                Thread.Sleep(1000);
                onlineNKMService.Login();
                Thread.Sleep(1000);
                onlineNKMService.Sale(r);
            });
            // ShowDialog blocks until the form closes; any result other than OK throws, and no
            // FiscalizationResult is produced.
            if (f2.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                throw new Exception("Чек не был напечатан!");
            }

            // The service's sale id becomes ReceiptSeq. A later refund looks it up through
            // FiscalReceipInfos to reference this sale.
            var saleReceipt = f2.FiscalInfo;
            return new FiscalizationResult()
            {
                AppletVersion = "2.0.0",
                DateTime = saleReceipt.date,
                FiscalSign = saleReceipt.fSign,
                QRCodeURL = saleReceipt.qr,
                ReceiptSeq = saleReceipt.saleId,
                TerminalID = saleReceipt.fmId,
                DataJsonString = Newtonsoft.Json.JsonConvert.SerializeObject(saleReceipt, Newtonsoft.Json.Formatting.Indented)
            };
        }

        /// <summary>
        /// Builds one request product for a given quantity of a line item, with at most one label.
        /// Barcode is cut to 15 characters and the product_factory name to 30; price and totals are
        /// sent in hundredths.
        /// </summary>
        public SaleRequestDTOProduct SaleRequestDTOProductFactory(decimal quantity, SaleItemModel item, string productLabel)
        {
            var multipl = 100;
            // Price share for the given quantity: TotalSalePrice divided by PiecesCount when
            // positive, otherwise by Quantity. With TotalSalePrice 300, Quantity 3, PiecesCount 0
            // and quantity 2 this gives 200, so customTotalPrice is 20000.
            var itemSalePriceofPiece = quantity * (item.TotalSalePrice / (item.PiecesCount > 0 ? item.PiecesCount : item.Quantity));
            // discountAmount multiplies DiscountPercentage by the share and by 100, so 0.1 on a
            // share of 200 gives 2000. A VAT of 12 is sent as 0.12.
            var product = new SaleRequestDTOProduct()
            {
                id = item.ProductId.ToString(),
                amount = (double)quantity,
                barcode = item.Barcode.Length > 15 ? item.Barcode.Substring(0, 15) : item.Barcode,
                isDecimalUnits = false,
                labels = string.IsNullOrEmpty(productLabel) ? null : new List<string>() { productLabel },
                name = $"{item.ProductName}_{item.FactoryName}".Length > 30 ? $"{item.ProductName}_{item.FactoryName}".Substring(0, 30) : $"{item.ProductName}_{item.FactoryName}",
                price = (long)(Math.Round(item.SalePrice, 3) * 100),
                psid = item.MXIK,
                units = "dona",
                vat = (double)item.VAT / 100,
                packageCode = item.MeldevioPackageCode,            
                discountAmount = (long?)(item.DiscountPercentage * itemSalePriceofPiece * multipl),
                customTotalPrice = (long)(Math.Round(itemSalePriceofPiece, 3)*100)
            };
            return product;
        }

        /// <summary>
        /// Builds a refund request that points at the fiscalized parent sale, with every amount
        /// made positive. It sends the request the same way as a sale and returns the fiscal info
        /// the form collects.
        /// </summary>
        public FiscalizationResult SendRefoundToMELDEVIO(Guid ReceipId)
        {
            var r = new RefundRequestDTO();

            Sale sale = new Sale();
            using (var db = KassaContextFactory.CreateContext())
            {
                sale = db.Sales.First(_ => _.Id == ReceipId);
                // The refund is tied to the original sale through its ParentId. Without fiscal
                // info recorded for that parent the method throws, and nothing is written or sent.
                FiscalReceipInfo fiscalInfo = db.FiscalReceipInfos.FirstOrDefault(_ => _.SaleId == sale.ParentId);
                if (fiscalInfo == null)
                {
                    throw new Exception("Фискализированный чек на возврат не найден.");
                }
                r.id = ReceipId;
                // Math.Abs makes the amount positive whatever its stored sign, so a SaleAmount of
                // -50.5 is sent as 5050. saleId carries the original sale's ReceiptSeq.
                r.data = new RefundRequestDTOData()
                {
                    amount = (int)Math.Abs(sale.SaleAmount * 100.0m),
                    saleId = fiscalInfo.ReceiptSeq,
                    shouldPrintReceipt = true
                };


                var payments = db.SalePayments.Where(_ => _.SaleId == ReceipId).ToList();
                r.data.payments = new List<OnlineKassa_Library.DTOs.RequestModels.RefundRequestPayment>();
                // These payment groupings differ from the sale ones: 60 is not treated as CARD,
                // 25, 41 and 42 are not treated as CASH, and only 21 counts as cash.
                var paid = payments.Where(_ => _.PaymentTypeId == 80 || _.PaymentTypeId == 1 || _.PaymentTypeId == 90).Sum(_ => _.Amount);
                if (paid != 0)
                {
                    r.data.payments.Add(new RefundRequestPayment() { amount = (int)Math.Abs(paid * 100m), paymentType = "CARD" });
                }
                paid = payments.Where(_ => _.PaymentTypeId == 20 || _.PaymentTypeId == 40 || _.PaymentTypeId == 41 || _.PaymentTypeId == 42).Sum(_ => _.Amount);
                if (paid != 0)
                {
                    r.data.payments.Add(new RefundRequestPayment() { amount = (int)Math.Abs(paid * 100m), paymentType = "PRODUCT_EXCHANGE" });
                }
                paid = payments.Where(_ => _.PaymentTypeId == 21).Sum(_ => _.Amount);
                if (paid != 0)
                {
                    r.data.payments.Add(new RefundRequestPayment() { amount = (int)Math.Abs(paid * 100m), paymentType = "CASH" });
                }


                var items = new SaleItemService(db).Get(ReceipId).ToList().OrderBy(_ => _.Order).ToList();
                var products = new List<RefundRequestProduct>();
                // Refund lines map one to one, without splitting by label quantity. They carry the
                // line's single ProductLabel and a discount of Discount times 100. The same name
                // grouping and index prefixing as for sales follows, with amounts made positive
                // and rounded to three decimals.
                products = items.ToList().OrderBy(_ => _.Order).Select(a => new RefundRequestProduct()
                {
                    id = a.ProductId.ToString(),
                    amount = (double)a.Quantity,
                    barcode = a.Barcode.Length > 15 ? a.Barcode.Substring(0, 15) : a.Barcode,
                    isDecimalUnits = false,
                    labels = string.IsNullOrEmpty(a.ProductLabel) ? null : new List<string>() { a.ProductLabel },
                    name = $"{a.ProductName}_{a.FactoryName}".Length > 30 ? $"{a.ProductName}_{a.FactoryName}".Substring(0, 30) : $"{a.ProductName}_{a.FactoryName}",
                    price = (long)(Math.Round(a.SalePrice, 3) * 100),
                    psid = a.MXIK,
                    units = "dona",
                    vat = (double)a.VAT / 100,
                    packageCode = a.MeldevioPackageCode,
                    discountAmount = (long?)(a.Discount * 100)           
                }).ToList().GroupBy(_ => _.name).SelectMany(a => a.Select((c, i) => new OnlineKassa_Library.DTOs.RequestModels.RefundRequestProduct() { amount = Math.Round(Math.Abs(c.amount), 3), barcode = c.barcode, commissionPINFL = c.commissionPINFL, commissionTIN = c.commissionTIN, discountAmount = c.discountAmount, id = i > 0 ? i.ToString() + "_" + c.id : c.id, name = i > 0 ? i.ToString() + "_" + c.name : c.name, isDecimalUnits = false, labels = c.labels, packageCode = c.packageCode, price = c.price, psid = c.psid, unitCode = c.unitCode, units = c.units, vat = c.vat })).ToList();
                r.data.products = products;
            }
            string folder = @"Uzb/USBokketka";
            var t = JsonConvert.SerializeObject(r, Newtonsoft.Json.Formatting.Indented);
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            // Refund requests use the same Sale_ file prefix and folder as sales, keyed by this
            // refund's own number.
            File.WriteAllText(folder + @"\Sale_" + sale.Number + ".json", t);


            OnlineNKMPaymentInfoForm2 f2 = new OnlineNKMPaymentInfoForm2(onlineNKMService, r.id);
            // Same sequence as the sale path: a pause, Login, a pause, then Refund, started once
            // the form is shown.
            f2.Shown += (_, __) => Task.Factory.StartNew(() =>
            {
                Thread.Sleep(1000);
                onlineNKMService.Login();
                Thread.Sleep(1000);
                onlineNKMService.Refund(r);
            });

            // A refund the form does not confirm with OK throws in the same way as a sale.
            if (f2.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                throw new Exception("Чек не был напечатан!");
            }

            var saleReceipt = f2.FiscalInfo;
            return new FiscalizationResult()
            {
                AppletVersion = "2.0.0",
                DateTime = saleReceipt.date,
                FiscalSign = saleReceipt.fSign,
                QRCodeURL = saleReceipt.qr,
                ReceiptSeq = saleReceipt.saleId,
                TerminalID = saleReceipt.fmId,
                DataJsonString = Newtonsoft.Json.JsonConvert.SerializeObject(saleReceipt, Newtonsoft.Json.Formatting.Indented)
            };
        }

        /// <summary>
        /// Refunds that pass a receipt sequence directly are not supported; only the lookup through
        /// the parent sale above is.
        /// </summary>
        public FiscalizationResult SendRefoundToMELDEVIO(Guid ReceipId, int receiptSeq)
        {
            throw new NotSupportedException();
        }
    }

}
