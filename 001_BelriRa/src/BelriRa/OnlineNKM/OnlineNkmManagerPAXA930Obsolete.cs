/*
 * Builds fiscal sale and refund requests from a sale document stored in the local database, writes
 * a JSON copy of each request to a shared folder, and sends the request through an
 * OnlineKassaService built from the settings model. Sale and Refund each open their own database
 * context and read the document, its payments and its items. They merge payments into cash, card
 * and "unknown" totals, convert money to integer hundredths, and number repeated line names so
 * they stay distinct. Refund also needs a stored fiscal receipt for the parent sale. Static
 * helpers clear the settings active flag and set or clear a per-branch lock flag in the database.
 */
using Newtonsoft.Json;
using OnlineKassa_Library;
using OnlineKassa_Library.DTOs.RequestModels;
using LanvoLix;
using LanvoLix.Models.Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Documents.Sales;
using BelriRa.Views.SaleView;
using BelriRa.Views.DocumentView.SaleView;

namespace BelriRa.OnlineNKM
{
    /// <summary>
    /// The Obsolete attribute makes the compiler warn at each use of this type, and its message
    /// names the type to use instead.
    /// </summary>
    [Obsolete("Use NewMethod instead. OnlineNkmManagerPAXA9302")]
    public class OnlineNkmManagerPAXA930Obsolete
    {
        /// <summary>
        /// Created once in the constructor from the settings values read at that moment, so later
        /// settings changes do not reach an existing instance.
        /// </summary>
        public OnlineKassaService service ;
        /// <summary>
        /// Reads only the flag on the static settings manager's model and builds no service, so it
        /// can be checked before constructing the manager.
        /// </summary>
        public static bool IsActive()
        {
            return OnlineNKMPAXA930SettingsViewModel.Manager.Model.isActive;
        }
        /// <summary>
        /// The server address, the two user names and the password from the settings model are
        /// passed to the service in that order.
        /// </summary>
        public OnlineNkmManagerPAXA930Obsolete() {
            var model = OnlineNKMPAXA930SettingsViewModel.Manager.Model;

            service = new OnlineKassaService(model.ServerWS, model.UsernameForLogin, model.Username, model.Password);
        }
        /// <summary>
        /// Delegates straight to the service, and any exception it throws reaches the caller.
        /// </summary>
        public void Ping()
        {
            service.Ping();
        }
        /// <summary>
        /// Takes the Guid of a Sale row, which also becomes the request id, and returns the
        /// service's string result. First throws InvalidOperationException when no sale has that
        /// Id.
        /// </summary>
        public string Sale(Guid saleGuid)
        {
            var saleDto = new SaleRequestDTO();
            Sale saleDb;

            using (var db = KassaContextFactory.CreateContext())
            {
                saleDb = db.Sales.First(x => x.Id == saleGuid);

                saleDto.id = saleGuid;
                // The amount is the total before discount. For SaleAmount 95.50 and DiscountAmount
                // 4.50 this gives amount 10000, discountAmount 450 and totalAmount 9550. The Int32
                // casts truncate toward zero, so 12.345 becomes 1234.
                saleDto.data = new SaleRequestDTOData()
                {
                    amount = (Int32)((saleDb.SaleAmount + saleDb.DiscountAmount) * 100),
                    discountAmount = (Int32)(saleDb.DiscountAmount * 100),
                    totalAmount = (Int32)(saleDb.SaleAmount * 100),
                    saleType = "sale", //DocumentTypeCode - Тип документа
                    shouldPrintReceipt = true,
                };

                // Payments are loaded into memory once, and the three totals below filter that
                // list instead of querying the database again.
                var payments = db.SalePayments.Where(m => m.SaleId == saleGuid).ToList();
                saleDto.data.payments = new List<SaleRequestDTOPayment>();

                // Loyalty (UDS) payments are reported together with cash as one "cash"
                // payment. Sum over nullable decimals gives null when nothing matches. The != 0
                // test is then true, and .Value throws.
                var cashPayments = payments.Where(m => m.PaymentTypeId == (Int32)PaymentTypeEnum.Naqt
                || m.PaymentTypeId == (Int32)PaymentTypeEnum.UDS)
                    .Sum(m => (Decimal?)m.Amount);
                if (cashPayments != 0)
                {
                    saleDto.data.payments.Add
                        (new SaleRequestDTOPayment()
                        {
                            amount = (Int32)(cashPayments.Value * 100), //чек нақд pay_cash = 1
                            paymentType = "cash",
                        });
                }

                // Only Uzcard and Humo count as card here. Unlike Refund, Click and Payme go to
                // the third total below.
                var cardPayments = payments.Where(m => m.PaymentTypeId == (Int32)PaymentTypeEnum.Uzcard
                || m.PaymentTypeId == (Int32)PaymentTypeEnum.Humo)
                    .Sum(m => (Decimal?)m.Amount);
                if (cardPayments != 0)
                {
                    saleDto.data.payments.Add
                        (new SaleRequestDTOPayment()
                        {
                            amount = (Int32)(cardPayments.Value * 100),
                            paymentType = "card",//чек карта pay_card = 2
                        });
                }

                // UnifiedQR, Click and Payme are merged into one payment sent with the type
                // "unknown".
                var qrPayments = payments.Where(m =>
                    m.PaymentTypeId == (Int32)PaymentTypeEnum.UnifiedQR
                || m.PaymentTypeId == (Int32)PaymentTypeEnum.Click
                || m.PaymentTypeId == (Int32)PaymentTypeEnum.Payme)
                    .Sum(m => (Decimal?)m.Amount);
                if (qrPayments != 0)
                {
                    saleDto.data.payments.Add
                    (new SaleRequestDTOPayment()
                    {
                        amount = (Int32)(qrPayments.Value * 100),
                        paymentType = "unknown",
                    });
                }

                 // After each item is mapped, lines are grouped by their name, which has already
                 // been cut to 30 characters. Within a group the first line keeps its id and name,
                 // and each later one gets its group index and "##" as a prefix. Three lines named
                 // "Tea - A" become "Tea - A", "1##Tea - A" and "2##Tea - A", with ids prefixed
                 // the same way. Grouping places lines with the same name next to each other, so
                 // the final order can differ from Order. Two long names that share their first 30
                 // characters fall into one group.
                 var saleItems = new SaleItemService(db).Get(saleGuid)
                   .ToList()//выгружаем запрос из базы так как дальше сложные LinqToEntity события не будут работать
                   .OrderBy(m => m.Order)
                   .ToList()
                   .Select(searchSaleItem =>
                   {
                       // Each line is built from one sale item in Order sequence. Price and total
                       // are rounded to three decimals and then scaled to hundredths, so 12.3456
                       // becomes 12.346 and then 1234 once truncated to Int64. The discount is
                       // scaled to hundredths and then truncated, so 7.90 becomes 790.
                       return new SaleRequestDTOProduct()
                       {
                           id = searchSaleItem.ProductId.ToString(),
                           amount = (Double)searchSaleItem.Quantity,
                           barcode = searchSaleItem.Barcode.Length > 15 ? searchSaleItem.Barcode.Substring(0, 15) : searchSaleItem.Barcode,
                           isDecimalUnits = false, //plu
                           labels = !string.IsNullOrEmpty(searchSaleItem.ProductLabel) ? new List<String>() { searchSaleItem.ProductLabel } : null,
                           name = (searchSaleItem.ProductName + " - " + searchSaleItem.FactoryName).Length > 30 ? (searchSaleItem.ProductName + " - " + searchSaleItem.FactoryName).Substring(0, 30) : searchSaleItem.ProductName + " - " + searchSaleItem.FactoryName,
                           price = (Int64)(Math.Round(searchSaleItem.SalePrice, 3) * 100),
                           psid = searchSaleItem.MXIK,
                           units = "dona",
                           vat = (Double)searchSaleItem.VAT / 100,
                           packageCode = searchSaleItem.MeldevioPackageCode,
                           discountAmount = searchSaleItem.Discount != null ? (Int64?)(searchSaleItem.Discount * 100) : null,
                           customTotalPrice = (Int64)(Math.Round(searchSaleItem.TotalSoldPrice, 3) * 100),
                       };
                   })
                   .GroupBy(x => x.name)
                   .SelectMany(m => m.Select((x, i) => new SaleRequestDTOProduct()
                   {
                       amount = x.amount,
                       barcode = x.barcode,
                       commissionPINFL = x.commissionPINFL,
                       commissionTIN = x.commissionTIN,
                       discountAmount = x.discountAmount,
                       id = i > 0 ? $"{i.ToString()}##{x.id}" : x.id,
                       name = i > 0 ? $"{i.ToString()}##{x.name}" : x.name,
                       isDecimalUnits = false,
                       labels = x.labels,
                       packageCode = x.packageCode,
                       price = x.price,
                       psid = x.psid,
                       unitCode = x.unitCode,
                       units = x.units,
                       vat = x.vat,
                       customTotalPrice = x.customTotalPrice,
                   }))
                   .ToList();

                // The list replaces the products collection as a whole.
                saleDto.data.products = saleItems;
            }

            // The folder for request copies is fixed in the code, and Refund uses the same one.
            var path = $@"\\build-pc.example\Users\user\Desktop\DataToMELDEVIO";

            // The indented string is used only for the file copy. The service receives the DTO
            // object itself.
            var saleDtoToJsonString = JsonConvert.SerializeObject(saleDto, Formatting.Indented);

            // Directory creation is inside the try as well, so an IOException or
            // UnauthorizedAccessException from it is also skipped. Any other exception type
            // propagates, and then the request is never sent.
            try
            {
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }

                // A copy of the request JSON is written before sending, named by document number. A
                // refund uses the same "OutSale" prefix, so a number shared with a sale overwrites
                // that sale's file. A failed write is ignored and the request is still sent.
                System.IO.File.WriteAllText(path + $@"\OutSale{saleDb.Number}.txt", saleDtoToJsonString);
            }
            catch (System.IO.IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }

            // The database context is already disposed at this point, so the network call holds no
            // connection open. Exceptions from the service propagate to the caller.
            return service.Sale(saleDto);
        }

        /// <summary>
        /// Takes the Guid of the return document, a Sale row whose ParentId points to the original
        /// sale, and returns the service's string result. First throws when no row has this Id.
        /// </summary>
        public String Refund(Guid returnId)
        {
            var requestDTO = new RefundRequestDTO();
            Sale @return;
            using (var db = KassaContextFactory.CreateContext())
            {
                @return = db.Sales.First(x => x.Id == returnId);
                // The fiscal receipt is looked up by the original sale's Id. When none was stored,
                // the exception below stops the refund before anything is built or sent.
                var sale = db.FiscalReceipInfos.FirstOrDefault(m => m.SaleId == @return.ParentId);

                if (sale == null)
                {
                    throw new Exception("Нельзя совершить возврат чека, так как данные чека не были сохранены. Воспользуйтесь бумажным кассовым чеком вместо электронного!");
                }
                
                requestDTO.id = returnId;

                // Abs makes the sent amount positive whichever sign is stored, so -95.50 is sent
                // as 9550. Unlike Sale, no discount or pre-discount amounts are sent, and saleId
                // links to the receipt sequence of the original sale.
                requestDTO.data = new RefundRequestDTOData()
                {
                    amount = (Int32)System.Math.Abs(@return.SaleAmount * 100),
                    saleId = sale.ReceiptSeq,
                    shouldPrintReceipt = true,
                };

                var payments = db.SalePayments.Where(m => m.SaleId == returnId).ToList();
                requestDTO.data.payments = new List<RefundRequestPayment>();
                // Cash and UDS are merged as in Sale, and each total below is made positive with
                // Abs.
                var cashPayments = payments.Where(m => m.PaymentTypeId == (Int32)PaymentTypeEnum.Naqt
               || m.PaymentTypeId == (Int32)PaymentTypeEnum.UDS)
                   .Sum(m => (Decimal?)m.Amount);

                if (cashPayments != 0)
                {
                    requestDTO.data.payments.Add
                        (new RefundRequestPayment()
                        {
                            amount = (Int32)System.Math.Abs(cashPayments.Value * 100), //чек нақд pay_cash = 1
                            paymentType = "cash",
                        });
                }

                // Here Click and Payme count as card, not as "unknown" as they do in Sale.
                var cardPayments = payments.Where(m => m.PaymentTypeId == (Int32)PaymentTypeEnum.Uzcard
               || m.PaymentTypeId == (Int32)PaymentTypeEnum.Humo
               || m.PaymentTypeId == (Int32)PaymentTypeEnum.Click
               || m.PaymentTypeId == (Int32)PaymentTypeEnum.Payme)
                   .Sum(m => (Decimal?)m.Amount);

                if (cardPayments != 0)
                {
                    requestDTO.data.payments.Add
                        (new RefundRequestPayment()
                        {
                            amount = (Int32)System.Math.Abs(cardPayments.Value * 100),
                            paymentType = "card",//чек карта pay_card = 2
                        });
                }

                // Only UnifiedQR goes to the "unknown" payment when refunding.
                var qrPayments = payments.Where(m =>
                    m.PaymentTypeId == (Int32)PaymentTypeEnum.UnifiedQR)
                    .Sum(m => (Decimal?)m.Amount);

                if (qrPayments != 0)
                {
                    requestDTO.data.payments.Add
                     (new RefundRequestPayment()
                     {
                         amount = (Int32)System.Math.Abs(qrPayments.Value * 100),
                         paymentType = "unknown",
                     });
                }

                var saleItems = new SaleItemService(db).Get(returnId)
                     .ToList()//выгружаем запрос из базы так как дальше сложные LinqToEntity события не будут работать
                     .OrderBy(m => m.Order)
                     .ToList()
                     .Select(searchSaleItem =>
                     {
                         
                         // The mapping matches Sale except that customTotalPrice is not set. VAT
                         // is sent as a fraction, so a stored 12 becomes 0.12. The discount is
                         // passed on with its stored sign.
                         return new RefundRequestProduct()
                         {
                             id = searchSaleItem.ProductId.ToString(),
                             amount = (Double)searchSaleItem.Quantity,
                             barcode = searchSaleItem.Barcode.Length > 15 ? searchSaleItem.Barcode.Substring(0, 15) : searchSaleItem.Barcode,
                             isDecimalUnits = false, //plu
                             labels = !string.IsNullOrEmpty(searchSaleItem.ProductLabel) ? new List<String>() { searchSaleItem.ProductLabel } : null,
                             name = (searchSaleItem.ProductName + " - " + searchSaleItem.FactoryName).Length > 30 ? (searchSaleItem.ProductName + " - " + searchSaleItem.FactoryName).Substring(0, 30) : searchSaleItem.ProductName + " - " + searchSaleItem.FactoryName,
                             price = (Int64)(Math.Round(searchSaleItem.SalePrice, 3) * 100),
                             psid = searchSaleItem.MXIK,
                             units = "dona",
                             vat = (Double)searchSaleItem.VAT / 100,
                             packageCode = searchSaleItem.MeldevioPackageCode,
                                   discountAmount = searchSaleItem.Discount != null ? (Int64?)(searchSaleItem.Discount * 100) : null,
                         };
                     })
                     .GroupBy(x => x.name)
                     .SelectMany(m =>
                     {
                         // The same name numbering as in Sale is applied. The quantity is made
                         // positive only at this step, so a stored -2 is sent as 2.
                         return m.Select((x, i) => new RefundRequestProduct()
                         {
                             amount =System.Math.Abs (x.amount),
                             barcode = x.barcode,
                             commissionPINFL = x.commissionPINFL,
                             commissionTIN = x.commissionTIN,
                             discountAmount = x.discountAmount,
                             id = i > 0 ? $"{i.ToString()}##{x.id}" : x.id,
                             name = i > 0 ? $"{i.ToString()}##{x.name}" : x.name,
                             isDecimalUnits = false,
                             labels = x.labels,
                             packageCode = x.packageCode,
                             price = x.price,
                             psid = x.psid,
                             unitCode = x.unitCode,
                             units = x.units,
                             vat = x.vat,
                         });
                     })
                     .ToList();

                requestDTO.data.products = saleItems;
            }
            // The copy uses the same folder and the same "OutSale" file prefix as Sale.
            var path = $@"\\build-pc.example\Users\user\Desktop\DataToMELDEVIO";

            var saleDtoToJsonString = JsonConvert.SerializeObject(requestDTO, Formatting.Indented);

            try
            {
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }

                System.IO.File.WriteAllText(path + $@"\OutSale{@return.Number}.txt", saleDtoToJsonString);
            }
            catch (System.IO.IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }

            // The request is sent after the context is disposed, and exceptions from the service
            // reach the caller.
            return service.Refund(requestDTO);
        }

        /// <summary>
        /// Works on a new settings view model created with a null argument. It loads the stored
        /// settings, clears the active flag and saves them.
        /// </summary>
        public static void Disable()
        {
            var viewModel = new OnlineNKMPAXA930SettingsViewModel(null);
            viewModel.Load();

            viewModel.Model.isActive = false;

            viewModel.Save();
        }

        /// <summary>
        /// Waits until the current branch's MELDEVIOSaleLocked flag is clear and then sets it. It
        /// reads the flag up to five more times, 1.5 seconds apart, so it throws with a fixed
        /// message after about 7.5 seconds of the flag staying set.
        /// </summary>
        internal static void LockForMELDEVIOSale()
        {
            using (var db = new QuameniaKassaContext())
            {
                var branch = db.Branchs.FirstOrDefault(m => m.Id == AppStateManager.BranchId);

                var tries = 0;
                while (true)
                {
                    if (tries > 4)
                    {
                        throw new Exception($"Невозможно осуществить противнефискальное действие. Запрет на проведение редактированиетоваров!");
                    }

                    if (branch.MELDEVIOSaleLocked == true)
                    {
                        // Reload fetches the current value from the database. Without it, the
                        // tracked entity would keep showing the old true value on every pass.
                        db.Entry(branch).Reload();
                        tries++;
                        Thread.Sleep(1500);
                    }
                    else
                    {
                        break;
                    }
                }

                // The flag stays set until UnLockForMELDEVIOSale runs. Callers must release it on every
                // path, including failures, or the next operation waits out its retries and
                // throws.
                branch.MELDEVIOSaleLocked = true;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Clears the flag without checking whether this process set it, so any caller can release
        /// a lock taken by another.
        /// </summary>
        internal static void UnLockForMELDEVIOSale()
        {
            using (var db = new QuameniaKassaContext())
            {
                var branch = db.Branchs.FirstOrDefault(m => m.Id == AppStateManager.BranchId);

                branch.MELDEVIOSaleLocked = false;
                db.SaveChanges();
            }
        }
    }
}
