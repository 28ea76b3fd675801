/*
 * Builds fiscal receipts for sales, refunds, credit sales and advance payments from the local
 * sales database and sends them to a JSON-RPC fiscal service whose base address comes from saved
 * settings. The constructor reloads settings into static fields. Only when no check manager exists
 * does it create the check, shift and fiscal-machine helpers, which every instance then shares.
 * Each send method reads items and payments in its own short-lived context, maps them to a
 * ReceiptDTO, and calls the matching checkManager method. It then asks the service for the serial
 * number and current shift to complete the FiscalizationResult.
 */
using MELDEVIO.CashApp.Logics.Managers;
using MELDEVIO.CashApp.Logics.Models;
using MELDEVIO.CashApp.Logics.Models.JsonRpc;
using MELDEVIO.CashApp.Logics.Models.JsonRpc.Response;
using MELDEVIO.CashApp.Logics.Models.JsonRpc.Shift;
using MELDEVIO.CashApp.Logics.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Documents.Sales;
using LanvoLix.Models.Settings;
using BelriRa.MELDEVIOFiscalization.MELDEVIODirect;
using BelriRa.MELDEVIOFiscalization.MELDEVIOPaymentSetting;
using BelriRa.Views.DocumentView.SaleView;
using BelriRa.Views.SaleView;
using BelriRa.Views.VirtualPOS;
using System.Net.Http;

namespace BelriRa.MELDEVIOFiscalization
{
    class FiscalizationManager : IFiscalizationManager
    {
        /// <summary>
        /// JSON-RPC endpoint built from the settings address; every constructor overwrites it, but
        /// the shared helpers keep the value they were created with until ResetManagers clears
        /// them.
        /// </summary>
        static string apiUrl;

        /// <summary>
        /// Set from settings.IsActive when the instance is constructed; the setter changes only
        /// this instance, not the saved settings.
        /// </summary>
        bool isEnabled;
        public bool IsEnabled
        {
            get => isEnabled;
            set => isEnabled = value;
        }
        public string DisplayName => ("УзАсКарт");

        /// <summary>
        /// The three helper fields are static, so every instance uses the same objects; they stay
        /// null until the first constructor runs or after ResetManagers.
        /// </summary>
        static MELDEVIOCheckManager checkManager;

        static MELDEVIOShiftService shiftService;

        static MELDEVIOFiscalMachineManager fiscalMachineManager;

        /// <summary>
        /// Replaced on every construction; GetApplicationSerialNumber reads its address, so it
        /// follows the most recently loaded settings even when the helpers still point at an older
        /// address.
        /// </summary>
        static TSFiscalDriveAPISettingsModel settings;

        /// <summary>
        /// One client is created by the static constructor and reused for every serial-number
        /// request.
        /// </summary>
        static HttpClient httpClient;

        /// <summary>
        /// Only the three helpers are cleared, not settings or apiUrl; a new FiscalizationManager
        /// must be constructed before any method that uses the helpers is called again, or they are
        /// dereferenced as null.
        /// </summary>
        internal static void ResetManagers()
        {
            checkManager = null;
            shiftService = null;
            fiscalMachineManager = null;
        }
        /// <summary>
        /// Settings are reloaded on every construction, but the helpers are rebuilt only when they
        /// are missing.
        /// </summary>
        public FiscalizationManager()
        {
            settings = TSFiscalDriveAPISettingsViewModel.LoadSettings();

            IsEnabled = settings.IsActive;

            apiUrl = settings.AIPAddress + ("/api/v1/json-rpc");

            // All three helpers are assigned together here and cleared together in ResetManagers,
            // so testing checkManager alone stands for all of them.
            if (checkManager == null)
            {
                checkManager = new MELDEVIOCheckManager(apiUrl);

                shiftService = new MELDEVIOShiftService(apiUrl);

                fiscalMachineManager = new MELDEVIOFiscalMachineManager(apiUrl);
            }
        }
        /// <summary>
        /// Delegates to the shared fiscal-machine helper; whatever IsFmAviable returns is
        /// discarded.
        /// </summary>
        public void CheckStatus()
        {
            fiscalMachineManager.IsFmAviable();
        }
        /// <summary>
        /// Uses a throwaway helper for the given address, so an address can be tested without
        /// replacing the shared helpers; the endpoint suffix matches the one the constructor
        /// builds.
        /// </summary>
        public void CheckConnection(string address)
        {
            new MELDEVIOFiscalMachineManager(address + ("/api/v1/json-rpc")).IsFmAviable();
        }

        //Основная чека
        public FiscalizationResult SendReceiptToMELDEVIO(Guid id)
        {
            // Builds a sale receipt item by item, spreads discount-type and other-type payments
            // across the items, recomputes VAT, attaches card or QR details, and sends the
            // receipt.
            Guid saleId = id;

            BaseResponseModel result = new BaseResponseModel();

            using (var d0 = KassaContextFactory.CreateContext())
            {
                var kitoModel = new SaleItemService(d0).Get(saleId);

                var b = kitoModel.Where(m => m.IsDeleted == false).ToList();

                var ts = new ReceiptDTO()
                {
                    Time = DateTime.UtcNow.ToLocalTime(),

                    Items = new List<DocumentCheckItemDTO>()
                };

                foreach (var i in b)
                {
                    // Only VAT rates 0, 12 and 6 pass; the first item with another rate aborts the
                    // whole receipt before anything is sent.
                    if ((int)i.VAT != 0 && (int)i.VAT != 12 && (int)i.VAT != 6)
                    {
                        throw new Exception(string.Format("Товар \"{0}\" имеет не верную ставку НДС {1}%",
                            i.ProductName, i.VAT));
                    }

                    decimal h = 0m;

                    // Each label row becomes its own receipt item carrying that label's quantity,
                    // and h accumulates the labelled quantity.
                    var allLabels = d0.SaleItemProductLabels.Where(m => m.SaleLineItemId == i.Id).ToList();

                    foreach (var l in allLabels)
                    {
                        h += l.Quantity;

                        var dtoo = GetSaleItemDTO(l.Quantity, i, l.ProductLabel);

                        ts.Items.Add(dtoo);
                    }

                    // Any quantity not covered by labels goes out as one unlabelled item. For
                    // example, quantity 5 with labels of 2 and 2 gives h = 4, so one more item of
                    // 1 is added. If the labels cover all 5, nothing is added.
                    if (i.Quantity - h >= Helpers.NumericConstants.Tolerance)
                    {
                        var dtoo = GetSaleItemDTO(i.Quantity - h, i, "");

                        ts.Items.Add(dtoo);
                    }

                }

                var m11 = d0.SalePayments.Where(m => m.SaleId == saleId).ToList();

                var bb = 0m;

                var b22 = 0m;

                var bb33 = 0m;

                var bb44 = 0m;

                // The payment settings are loaded once to map each payment type id onto one of the
                // four categories summed below.
                var service = new MELDEVIOPaymentSettingViewModel(null);

                service.Load();

                // A payment whose mapped category is none of the four adds to no total and does
                // not reach the receipt.
                foreach (var rr in m11)
                {
                    var meldevioPaymentType = service.GetMELDEVIOPaymentByPaymentTypeId(rr.PaymentTypeId);

                    if (meldevioPaymentType == MELDEVIOPaymentType.BankCard)
                    {
                        bb += rr.Amount;
                    }

                    if (meldevioPaymentType == MELDEVIOPaymentType.Cash)
                    {
                        b22 += rr.Amount;
                    }

                    if (meldevioPaymentType == MELDEVIOPaymentType.Discount)
                    {
                        bb33 += rr.Amount;
                    }

                    if (meldevioPaymentType == MELDEVIOPaymentType.Other)
                    {
                        bb44 += rr.Amount;
                    }
                }

                var discAmount = bb33;

                decimal otherAmount = bb44;

                // Prices here are the truncated whole-unit values from GetSaleItemDTO, so the
                // shares below are taken from those values.
                decimal total = ts.Items.Sum(x => x.Price);

                // A discount total is spread in proportion to price and added to each item's own
                // percentage discount. For example, prices 600 and 400 with 100 in discount
                // payments add 60 and 40.
                if(discAmount != 0)
                {
                    foreach (var item in ts.Items)
                    {
                        var proportion = item.Price / total;

                        item.Discount += discAmount * proportion;
                    }
                }

                // The other-type total is spread across items by the same price shares as the
                // discount.
                if(otherAmount != 0)
                {
                    foreach (var item in ts.Items)
                    {
                        var proportion = item.Price / total;

                        item.Other += otherAmount * proportion;
                    }
                }

                // VAT set in GetSaleItemDTO is replaced here by VAT on the net amount, price minus
                // discount minus other. An item reduced to zero is then reported at 0 percent.
                foreach (var kj in ts.Items)
                {
                    var subAmount = kj.Price - kj.Discount - kj.Other;

                    kj.VAT = VatCalculator.GetVatAmount(subAmount, (decimal)kj.VATPercent);

                    if (subAmount == 0)
                    {
                        kj.VATPercent = 0;
                    }
                }

                // Only cash and card totals are sent as received money; discount and other
                // payments reach the receipt solely through the item fields set above.
                ts.ReceivedCash = b22;
                ts.ReceivedCard = bb;

                // Card details and QR details are both looked up only inside this branch, so
                // neither is attached when the card total is zero.
                if (ts.ReceivedCard != 0)
                {
                    var cardPayment = (from p in d0.SalePayments
                                       join pt in d0.PaymentTypes on p.PaymentTypeId equals pt.Id
                                       where p.SaleId == saleId && (int)pt.PaymentView == 1
                                       select p).FirstOrDefault();

                    if(cardPayment != null)
                    {
                        if (ts.ExtraInfo == null)
                        {
                            ts.ExtraInfo = new ExtraInfo();
                        }

                        // A payment with no card type is sent with card type 2.
                        ts.ExtraInfo.CardType = cardPayment.CardType ?? 2;
                        
                        // Card type 3 requires a card number; the exception is thrown before the
                        // check is sent.
                        if (cardPayment.CardType == 3 && string.IsNullOrEmpty(cardPayment.CardNumber))
                        {

                            throw new Exception("Карта с типом \"Online\" не может быть без номера карты.");

                        }

                        ts.ExtraInfo.CardNumber = cardPayment.CardNumber;

                        ts.ExtraInfo.PPTID = cardPayment.PPTID;
                    }

                    var qrPayment = (from p in d0.SalePayments
                                     join pt in d0.PaymentTypes on p.PaymentTypeId equals pt.Id
                                     where p.SaleId == saleId && (int)pt.PaymentView == 2
                                     select p).FirstOrDefault();

                    if (qrPayment != null)
                    {
                        if (ts.ExtraInfo == null)
                        {
                            ts.ExtraInfo = new ExtraInfo();
                        }

                        ts.ExtraInfo.QRPaymentID = qrPayment.QRPaymentID;
                        ts.ExtraInfo.QRPaymentProvider = (int)qrPayment.QRPaymentProvider;
                        ts.ExtraInfo.PhoneNumber = qrPayment.PhoneNumber;
                    }
                }

                // The serial-number and shift lookups below run after the check has been sent, so
                // an exception from either reaches the caller although the service already
                // accepted the receipt.
                result = checkManager.SendCheck(ts);

                var g = new FiscalizationResult()
                {
                    AppletVersion = result.Result.AppletVersion,
                    DateTime = result.Result.DateTime,
                    FiscalSign = result.Result.FiscalSign,
                    QRCodeURL = result.Result.QRCodeURL,
                    ReceiptSeq = result.Result.ReceiptSeq,
                    TerminalID = result.Result.TerminalID,
                    AppSerialNumber = GetApplicationSerialNumber(),
                    ZReportNumber = GetCurrentShift().Number
                };

                return g;
            }
        }
        /// <summary>
        /// Builds one sale item for the given quantity and label; SendReceiptToMELDEVIO calls it
        /// once per label row and once for any unlabelled remainder.
        /// </summary>
        public DocumentCheckItemDTO GetSaleItemDTO(decimal quantity, SaleItemModel saleItem, string productLabel)
        {
            var item = new DocumentCheckItemDTO();

            // PackageCalculator keeps its results in static state, so each Calculate must be
            // followed directly by a read of TotalAmount before the next Calculate.
            PackageCalculator.Calculate(quantity, saleItem.PiecesCount, saleItem.SalePrice);

            // The cast truncates toward zero, so a total of 1234.56 becomes a price of 1234.
            item.Price = (long)Math.Abs(PackageCalculator.TotalAmount);

            // The discount factor is applied to the same total, rounded to two places, then
            // truncated. For example, 0.1 on 1234.56 gives 123.456, rounded to 123.46 and stored
            // as 123.
            item.Discount = (decimal)(long)Math.Abs(Math.Round(
                (saleItem.DiscountPercentage.GetValueOrDefault(0) * PackageCalculator.TotalAmount), 2));

            item.VATPercent = (int)(saleItem.VAT);

            // Recalculating with SoldPrice replaces the calculator's static total, so Price and
            // Discount must already have been read above; zero-VAT items keep the default VAT.
            if (saleItem.VAT != 0)
            {
                PackageCalculator.Calculate(quantity, saleItem.PiecesCount, saleItem.SoldPrice);

                item.VAT = (long)Math.Abs(VatCalculator.GetVatAmount(PackageCalculator.TotalAmount, saleItem.VAT));
            }

            if (!string.IsNullOrWhiteSpace(saleItem.Barcode))
            {
                if (saleItem.Barcode.Length > 20)
                {
                    // The cut is written back into the caller's saleItem, so later calls for the
                    // same sale line, one per label, see the shortened barcode.
                    saleItem.Barcode = saleItem.Barcode.Substring(0, 20);
                }

                if (saleItem.Barcode.Contains(','))
                {
                    // Only the first comma-separated code is kept, so "123,456" becomes "123".
                    var c3 = saleItem.Barcode.Split(new char[] { ',' });

                    item.Barcode = c3[0];
                }
                else
                {
                    item.Barcode = saleItem.Barcode;
                }

                if (item.Barcode?.Length > 50)
                {
                    item.Barcode = item.Barcode.Substring(0, 50);
                }
            }
            else
            {
                // Items without a barcode get the fixed all-zero code.
                item.Barcode = "0000000000000";
            }

            var label = productLabel;

            // Non-empty labels pass through ProductLabelHelper; an empty label stays empty.
            if (!string.IsNullOrEmpty(label))
            {
                label = NordaRo.DataConfigurations.ProductLabelHelper.GetProductLabel(productLabel);
            }

            item.Label = label;

            item.SPIC = saleItem.MXIK;

            // A missing package code is sent as "0".
            item.PackageCode = saleItem.MeldevioPackageCode.GetValueOrDefault(0).ToString();

            // The quantity is made non-negative and keeps its fractional part.
            item.Amount = Math.Abs(quantity);

            // The name joins product and factory names with a space and is cut to 50 characters.
            // If only the factory name is present, the result starts with a space.
            string descriptionTest = string.Empty;

            if (!string.IsNullOrEmpty(saleItem.ProductName))
            {
                descriptionTest = saleItem.ProductName;
            }

            if (!string.IsNullOrEmpty(saleItem.FactoryName))
            {
                descriptionTest = descriptionTest + " " + saleItem.FactoryName;
            }

            if (descriptionTest.Length > 50)
            {
                item.Name = descriptionTest.Substring(0, 50);
            }
            else
            {
                item.Name = descriptionTest;
            }

            // Every item builder in this class sets owner type 0.
            item.OwnerType = 0;

            return item;
        }

        //Возврат
        public FiscalizationResult SendRefoundToMELDEVIO(Guid id)
        {
            // Builds a refund as the negated image of the refund sale's items and payments. It
            // sends the refund with the identifiers of the receipt stored for the parent sale.
            var saleId = id;

            var lpp = new List<SaleItemModel>();

            var r = new FiscalReceipInfo();

            var cashAmount = 0m;

            var cardAmount = 0m;

            using (var d0 = KassaContextFactory.CreateContext())
            {
                // Finds the stored receipt of the sale this refund points to through ParentId. If
                // none exists, r is null and reading its fields at the ReturnCheck call throws.
                var ss = (from x in d0.Sales
                          join r1 in d0.FiscalReceipInfos on x.ParentId equals (Guid?)r1.SaleId
                          select new { ss = x, r = r1 }).Where(x => x.ss.Id == saleId)
                          .Select(x => x.r).FirstOrDefault();

                var saleItemService = new SaleItemService(d0);

                var kitoModel = saleItemService.Get(saleId);

                lpp = kitoModel.Where(m => m.IsDeleted == false).ToList();

                var d = d0.SalePayments

                    .Where(m => m.SaleId == saleId).ToList();

                // Card and cash totals are taken by fixed payment type ids; a payment whose id is
                // in neither list is counted in neither total.
                cardAmount = d.Where(x => x.PaymentTypeId == 20 || x.PaymentTypeId == 40 || x.PaymentTypeId == 41 || x.PaymentTypeId == 21 || x.PaymentTypeId == 42).Sum(p => p.Amount);

                cashAmount = d.Where(x => x.PaymentTypeId == 80 || x.PaymentTypeId == 1 || x.PaymentTypeId == 60 || x.PaymentTypeId == 90).Sum(p => p.Amount);

                r = ss;
            }

            var ts = new ReceiptDTO()
            {
                Time = DateTime.UtcNow.ToLocalTime(),

                Items = new List<DocumentCheckItemDTO>()
            };

            // Refund items use stored totals rather than PackageCalculator. Price adds the
            // discount back before negating, so a line sold for 90 with a 10 discount gives Price
            // -100 and Discount -10.
            foreach (var i in lpp)
            {
                if ((int)i.VAT != 0 && (int)i.VAT != 12 && (int)i.VAT != 6)
                {
                    throw new Exception(string.Format("Товар \"{0}\" имеет не верную ставку НДС {1}%",
                                                      i.ProductName, i.VAT));
                }

                var ks = new DocumentCheckItemDTO()
                {
                    Amount = -i.Quantity,
                    Barcode = string.IsNullOrEmpty(i.Barcode) ? "0000000000000" : i.Barcode,
                    Discount = -i.DiscountAmount.GetValueOrDefault(0),
                    Name = i.ProductName,
                    Price = -(i.TotalSoldPrice + i.DiscountAmount.GetValueOrDefault(0)),
                    VAT = -i.VATAmount.GetValueOrDefault(0),
                    CommissionInfo = new CommissionInfo()
                };

                // Null label and MXIK become empty strings; unlike the sale path, the label is not
                // passed through ProductLabelHelper.
                ks.Label = i.ProductLabel ?? "";
                ks.SPIC = i.MXIK ?? "";
                ks.VATPercent = (int)i.VAT;
                ks.PackageCode = i.MeldevioPackageCode.GetValueOrDefault(0).ToString();
                ks.OwnerType = 0;

                ts.Items.Add(ks);
            }
            // Payments are negated to match the negated items.
            cashAmount = -cashAmount;
            cardAmount = -cardAmount;

            ts.ReceivedCash = cashAmount;

            ts.ReceivedCard = cardAmount;

            // An empty ExtraInfo is always attached; no card or QR details are looked up for
            // refunds.
            ts.ExtraInfo = new ExtraInfo();

            var result = checkManager.ReturnCheck(ts, r.TerminalId, r.DateTime, r.ReceiptSeq, r.FiscalSign);

            var g = new FiscalizationResult()
            {
                AppletVersion = result.Result.AppletVersion,
                DateTime = result.Result.DateTime,
                FiscalSign = result.Result.FiscalSign,
                QRCodeURL = result.Result.QRCodeURL,
                ReceiptSeq = result.Result.ReceiptSeq,
                TerminalID = result.Result.TerminalID,
                AppSerialNumber = GetApplicationSerialNumber(),
                ZReportNumber = GetCurrentShift().Number
            };

            return g;
        }

        /// <summary>
        /// This overload always throws NotSupportedException.
        /// </summary>
        public FiscalizationResult SendRefoundToMELDEVIO(Guid ReceipId, int receiptSeq)
        {
            throw new NotSupportedException();
        }
        //Кредитные чеки
        public FiscalizationResult SendCreditCheck(Guid saleId, decimal cashAmount, decimal cardAmount)
        {
            // Scales every item to the amount actually paid now. For example, items totalling 1000
            // with 250 paid give a factor of 0.25, so a 600 item is sent at 150.00 and its VAT
            // 64.29 at 16.07.
            var lpp = new List<SaleItemModel>();

            using (var d0 = KassaContextFactory.CreateContext())
            {
                var saleItemService = new SaleItemService(d0);

                var kitoModel = saleItemService.Get(saleId);

                lpp = kitoModel.Where(m => m.IsDeleted == false).ToList();
            }

            // The factor uses TotalSoldPrice, so item discounts are already inside the total, and
            // Discount is sent as zero.
            var total = lpp.Sum(x => x.TotalSoldPrice);

            var proportion = (cardAmount + cashAmount) / total;

            var ts = new ReceiptDTO()
            {
                Time = DateTime.UtcNow.ToLocalTime(),

                Items = new List<DocumentCheckItemDTO>()
            };

            foreach (var i in lpp)
            {
                if ((int)i.VAT != 0 && (int)i.VAT != 12 && (int)i.VAT != 6)
                {
                    throw new Exception(string.Format("Товар \"{0}\" имеет не верную ставку НДС {1}%",
                                                      i.ProductName, i.VAT));
                }

                // Quantity stays unscaled while price and VAT are scaled and rounded to two
                // places.
                var ks = new DocumentCheckItemDTO()
                {
                    Amount = i.Quantity,
                    Barcode = string.IsNullOrEmpty(i.Barcode) ? "0000000000000" : i.Barcode,
                    Discount = 0m,
                    Name = i.ProductName,
                    Price = Math.Round(i.TotalSoldPrice * proportion, 2),
                    VAT = Math.Round(i.VATAmount.GetValueOrDefault(0) * proportion, 2),
                    CommissionInfo = new CommissionInfo()
                };

                ks.Label = i.ProductLabel ?? "";
                ks.SPIC = i.MXIK ?? "";
                ks.VATPercent = (int)i.VAT;
                ks.PackageCode = i.MeldevioPackageCode.GetValueOrDefault(0).ToString();
                ks.OwnerType = 0;

                ts.Items.Add(ks);
            }

            ts.ReceivedCash = cashAmount;

            ts.ReceivedCard = cardAmount;

            var result = checkManager.SendCreditCheck(ts);

            var g = new FiscalizationResult()
            {
                AppletVersion = result.Result.AppletVersion,
                DateTime = result.Result.DateTime,
                FiscalSign = result.Result.FiscalSign,
                QRCodeURL = result.Result.QRCodeURL,
                ReceiptSeq = result.Result.ReceiptSeq,
                TerminalID = result.Result.TerminalID,
                AppSerialNumber = GetApplicationSerialNumber(),
                ZReportNumber = GetCurrentShift().Number
            };

            return g;
        }
        //Предоплата
        public FiscalizationResult SendAdvanceCheck(Guid id, decimal cashAmount, decimal cardAmount)
        {
            // Works like SendCreditCheck with the paid share of each item, except that prices are
            // not rounded. A factor of 1/3 can leave long fractional prices while VAT is rounded
            // to two places.
            var saleId = id;

            var lpp = new List<SaleItemModel>();

            using (var d0 = KassaContextFactory.CreateContext())
            {
                var saleItemService = new SaleItemService(d0);

                var kitoModel = saleItemService.Get(saleId);

                lpp = kitoModel.Where(m => m.IsDeleted == false).ToList();

                var d = d0.SalePayments;

                var pl = d.Where(m => m.SaleId == saleId).ToList();
            }

            var total = lpp.Sum(x => x.TotalSoldPrice);

            var proportion = (cardAmount + cashAmount) / total;

            var ts = new ReceiptDTO()
            {
                Time = DateTime.UtcNow.ToLocalTime(),

                Items = new List<DocumentCheckItemDTO>()
            };

            foreach (var i in lpp)
            {
                if ((int)i.VAT != 0 && (int)i.VAT != 12 && (int)i.VAT != 6)
                {
                    throw new Exception(string.Format("Товар \"{0}\" имеет не верную ставку НДС {1}%",
                                                      i.ProductName, i.VAT));
                }

                var ks = new DocumentCheckItemDTO()
                {
                    Amount = i.Quantity,
                    Barcode = string.IsNullOrEmpty(i.Barcode) ? "0000000000000" : i.Barcode,
                    Discount = 0m,
                    Name = i.ProductName,
                    Price = i.TotalSoldPrice * proportion,
                    VAT = Math.Round(i.VATAmount.GetValueOrDefault(0) * proportion, 2),
                    CommissionInfo = new CommissionInfo()
                };

                ks.Label = i.ProductLabel ?? "";
                ks.SPIC = i.MXIK ?? "";
                ks.VATPercent = (int)i.VAT;
                ks.PackageCode = i.MeldevioPackageCode.GetValueOrDefault(0).ToString();
                ks.OwnerType = 0;

                ts.Items.Add(ks);
            }

            ts.ReceivedCash = cashAmount;

            ts.ReceivedCard = cardAmount;

            var result = checkManager.SendAdvanceCheck(ts);

            var g = new FiscalizationResult()
            {
                AppletVersion = result.Result.AppletVersion,
                DateTime = result.Result.DateTime,
                FiscalSign = result.Result.FiscalSign,
                QRCodeURL = result.Result.QRCodeURL,
                ReceiptSeq = result.Result.ReceiptSeq,
                TerminalID = result.Result.TerminalID,
                AppSerialNumber = GetApplicationSerialNumber(),
                ZReportNumber = GetCurrentShift().Number
            };

            return g;
        }


        /// <summary>
        /// When the current shift reports no open time, the previous shift number is fetched
        /// instead; for example, current shift 15 with no open time returns shift 14. Fields are
        /// then copied one by one into the view model.
        /// </summary>
        public VirtualPOSShiftInfo GetCurrentShift()
        {
            ShiftResponseResult shiftInfo = shiftService.GetCurrentShiftInfo().Result;

            if (string.IsNullOrEmpty(shiftInfo.OpenTimeString))
            {
                shiftInfo = shiftService.GetShiftByNumber(shiftInfo.Number - 1).Result;
            }

            var g = new VirtualPOSShiftInfo()
            {
                AppletVersion = shiftInfo.AppletVersion,
                CloseTimeDateTime = shiftInfo.CloseTimeDateTime,
                CloseTimeString = shiftInfo.CloseTimeString,
                Count = shiftInfo.Count,
                FirstReceiptSeq = shiftInfo.FirstReceiptSeq,
                LastReceiptSeq = shiftInfo.LastReceiptSeq,
                Number = shiftInfo.Number,
                OpenTimeDateTime = shiftInfo.OpenTimeDateTime,
                OpenTimeString = shiftInfo.OpenTimeString,
                TerminalID = shiftInfo.TerminalID,
                TotalRefundCard = shiftInfo.TotalRefundCard,
                TotalRefundCash = shiftInfo.TotalRefundCash,
                TotalRefundCount = shiftInfo.TotalRefundCount,
                TotalRefundVAT = shiftInfo.TotalRefundVAT,
                TotalSaleCard = shiftInfo.TotalSaleCard,
                TotalSaleCash = shiftInfo.TotalSaleCash,
                TotalSaleCount = shiftInfo.TotalSaleCount,
                TotalSaleVAT = shiftInfo.TotalSaleVAT
            };

            return g;
        }
        /// <summary>
        /// Shift open and close timestamps come from a new BaseViewModel's GetDatabaseTime rather
        /// than from the local clock.
        /// </summary>
        public void OpenShift()
        {
            var dateTime = new Views.BaseViewModel().GetDatabaseTime();

            shiftService.OpenShift(dateTime);
        }
        public void CloseShift()
        {
            var dateTime = new Views.BaseViewModel().GetDatabaseTime();

            shiftService.CloseShift(dateTime);
        }
        /// <summary>
        /// Printing goes through the receipt printer by sale id and does not contact the fiscal
        /// service.
        /// </summary>
        public void PrintReceipt(Guid saleId)
        {
            Printing.ReceiptPrinter.PrintSale(saleId);
        }

        /// <summary>
        /// The Z-report uses GetCurrentShift, so it may show the previous shift. Header fields come
        /// from freshly loaded settings rather than the static copy.
        /// </summary>
        public void PrintCurrentZReport()
        {

            var d = GetCurrentShift();

            var sss = TSFiscalDriveAPISettingsViewModel.LoadSettings();

            var v = new OFDZReportPrintView(d, sss.OficcialName, sss.СompanyAddress, sss.SerialNumber, sss.INN);

            Printing.ReceiptPrinter.PrintPanel(v.MainPanel);
        }

        /// <summary>
        /// Result of GetFMStats is discarded.
        /// </summary>
        public void GetFiscalMachineStats()
        {
            fiscalMachineManager.GetFMStats();
        }

        /// <summary>
        /// Issues a blocking GET to the serial endpoint under the current settings address and
        /// returns the response body as a string.
        /// </summary>
        public string GetApplicationSerialNumber()
        {
            var uri = httpClient.GetAsync(settings.AIPAddress + ("/api/v1/info/serial")).Result;

            var s = uri.Content.ReadAsStringAsync().Result;

            return uri.Content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// Runs once before the first instance, so httpClient exists before any instance method can
        /// use it.
        /// </summary>
        static FiscalizationManager()
        {
            apiUrl = string.Empty;

            httpClient = new HttpClient();
        }
    }
}
