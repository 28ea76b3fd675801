/*
 * Sends sales and refunds from the local database to an EPOS fiscal service through a
 * CallApiService client, and reads shift (Z-report) data back from it. The client and the settings
 * sit in static fields shared by every instance; the constructor loads them once, and
 * ResetSettings clears them. Each send method loads the sale's line items and splits each item
 * into one entry per product label, plus one entry without a label for the rest. It converts money
 * to hundredths and quantities to thousandths, then writes the request to a JSON log file. It
 * reads the current shift number, calls the service and maps the response into a
 * FiscalizationResult. On success the response is added to the same log file, which is named after
 * the sale number.
 */
using eposApiClient;
using eposApiClient.Models;
using eposApiClient.Models.Responce;
using Newtonsoft.Json;
using BelriRa.MELDEVIOFiscalization;
using BelriRa.Views.VirtualPOS;
using BelriRa.Views.DocumentView.SaleView;
using BelriRa.Views.SaleView;
using LanvoLix;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Documents.Sales;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.IO;
using System.Runtime.CompilerServices;
using BelriRa.MELDEVIOFiscalization.MELDEVIOPaymentSetting;
using BelriRa.Views;
using NordaRo.Helpers;

namespace BelriRa
{
    public class EPosManager2 : IFiscalizationManager
    {
        /// <summary>
        /// Shared by every instance. LoadSettings sets these only while service is null, so all
        /// managers use one client until ResetSettings runs.
        /// </summary>
        static CallApiService service = null;
        static EPosSettingsModel settingModel = null;

        /// <summary>
        /// Clears the shared client and settings, so the next LoadSettings (for example from a new
        /// instance) rereads settings and builds a new client from the current address and token.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResetSettings()
        {
            service = null;
            settingModel = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EPosManager2()
        {
            LoadSettings();
        }

        /// <summary>
        /// Settings and client are rebuilt only when service is null, so repeated constructions
        /// reuse them. IsEnabled is copied into this instance on every call, from whatever
        /// settingModel is currently shared.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadSettings()
        {
            if (service == null)
            {
                settingModel = EPosSettingsViewModel.LoadSettings();
                service = new CallApiService(settingModel.APIAddress, settingModel.Token);
            }
            IsEnabled = settingModel.IsEnabled;
        }

        private bool _isEnabled;

        public bool IsEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _isEnabled; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _isEnabled = value; }
        }

        public string DisplayName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "EPOS"; }
        }

        /// <summary>
        /// Requests the Z-report at index 0 and discards it; a problem shows up only as an
        /// exception from the service call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CheckStatus()
        {
            var test = service.ZreportByIndex(0);
        }

        /// <summary>
        /// Passes the address to the service's status check and discards the response, so only an
        /// exception signals failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CheckStatus(string checkAddress)
        {
            var test = service.CheckStatus(checkAddress);
        }

        /// <summary>
        /// Advance receipts are not supported by this manager; the call always throws
        /// NotSupportedException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FiscalizationResult SendAdvanceCheck(Guid SaleReceiptId, decimal ReceivedCash, decimal ReceivedCard)
        {
            throw new NotSupportedException("EPOS не поддерживает отправку чеков АВАНС на ОФД");
        }

        /// <summary>
        /// Throws NotSupportedException unconditionally, with the same message as SendAdvanceCheck.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FiscalizationResult SendCreditCheck(Guid SaleReceiptId, decimal ReceivedCash, decimal ReceivedCard)
        {
            throw new NotSupportedException("EPOS не поддерживает отправку чеков АВАНС на ОФД");
        }

        /// <summary>
        /// Sends one sale. It builds item entries from the lines and labels and totals the payments
        /// by kind. It spreads the discount and other totals over the items, recomputes VAT, logs
        /// the request, records the shift number, calls Sale and maps the response.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FiscalizationResult SendReceiptToMELDEVIO(Guid SaleReceiptId)
        {
            // Declared outside the using block so the result can be built after the database
            // context is disposed.
            int zReportNum = 0;
            eposApiClient.Models.Responce.SaleOrRefoundResponce Responce;
            var items = new List<eposSaleItemModel>();
            using (var context = KassaContextFactory.CreateContext())
            {
                // First throws when no sale with this Id exists, so an unknown id fails before
                // anything is sent.
                var sale = context.Sales.First(x => x.Id == SaleReceiptId);

                var saleItemService = new SaleItemService(context);
                var saleItems = saleItemService.Get(sale.Id);

                // Lines are handled in their Order, so entries reach the request in receipt order.
                foreach (var item in saleItems.OrderBy(x => x.Order).ToList())
                {
                    // Only VAT values 0, 12 and 6 are accepted; any other value aborts the whole
                    // receipt before anything is logged or sent.
                    if ((int)item.VAT != 0 && (int)item.VAT != 12 && (int)item.VAT != 6)
                    {
                        throw new Exception($"Для товара {item.ProductName} неверно указан НДС {item.VAT}");
                    }

                    var labels = context.SaleItemProductLabels.Where(x => x.SaleLineItemId == item.Id).ToList();
                    decimal sumOfQuantity =0;
                    // Each label becomes its own entry carrying the label's quantity;
                    // sumOfQuantity tracks how much of the line the labels cover.
                    foreach (var label in labels)
                    {
                        sumOfQuantity += label.Quantity;
                       var itemModel = eposItemModelFoctory(label.Quantity, item, label.ProductLabel);
                        items.Add(itemModel);
                    }

                    // A remainder at or above the tolerance becomes one more entry with an empty
                    // label. Example: quantity 5 with labels of 2 and 2 gives entries of 2, 2 and
                    // 1; a line with no labels gives one entry for the full quantity.
                    if ((item.Quantity - sumOfQuantity) >= Helpers.NumericConstants.Tolerance)
                    {
                        decimal newQuantity = item.Quantity - sumOfQuantity;
                        var itemWithOutLabel = eposItemModelFoctory(newQuantity, item, "");
                        items.Add(itemWithOutLabel);
                    }
                }

                var payments = context.SalePayments.Where(x => x.SaleId == SaleReceiptId).ToList();
                decimal cardPayment = 0;
                decimal cashPayment = 0;
                decimal discountPayment = 0;
                decimal otherPayment = 0;

                // The settings map each local PaymentTypeId to a MELDEVIO payment kind. A payment
                // whose kind matches none of the four checks below adds to no total.
                var paymentSettings = new MELDEVIOPaymentSettingViewModel(null);
                paymentSettings.Load();

                foreach (var paymentItem in payments)
                {
                    var type = paymentSettings.GetMELDEVIOPaymentByPaymentTypeId(paymentItem.PaymentTypeId);

                    if (type == MELDEVIOPaymentType.BankCard)
                    {
                        cardPayment += paymentItem.Amount;
                    }
                    if (type == MELDEVIOPaymentType.Cash)
                    {
                        cashPayment += paymentItem.Amount;
                    }
                    if (type == MELDEVIOPaymentType.Discount)
                    {
                        discountPayment += paymentItem.Amount;

                    }
                    if (type == MELDEVIOPaymentType.Other)
                    {
                        otherPayment += paymentItem.Amount;
                    }
                }

                // Totals go to hundredths and the long cast truncates, so 12.345 becomes 1234.
                var ePosCardPayment = (long)(cardPayment * 100);
                var ePosCashPayment = (long)(cashPayment * 100);
                var ePosDiscountPayment = (long)(discountPayment * 100);
                var ePosOtherPayment = (long)(otherPayment * 100);

                // Sum of item prices in hundredths, used as the base for spreading the discount
                // and other totals over items in proportion to price.
                var totalItemsPrice = items.Sum(x => x.price);

                // Example: items priced 3000 and 1000 with a discount total of 400 get 300 and 100
                // added. Each share is truncated, so the shares can add up to less than the total.
                // The share is added to the line discount already set by eposItemModelFoctory.
                if (ePosDiscountPayment != 0)
                {
                    foreach (var item in items)
                    {
                        var weight = ((decimal)item.price / (decimal)totalItemsPrice);
                        item.discount += (long)((decimal)ePosDiscountPayment * weight);
                    }
                }

                // Same proportional split as the discount above, applied to the other-payment
                // total.
                if (ePosOtherPayment != 0)
                {
                    foreach (var item in items)
                    {
                        var weight = ((decimal)item.price / (decimal)totalItemsPrice);
                        item.other += (long)((decimal)ePosOtherPayment * weight);
                    }
                }

                // VAT is recomputed on the net amount, already in hundredths, replacing the value
                // set in eposItemModelFoctory. An entry that nets to zero then has its VAT percent
                // set to 0.
                foreach (var item in items)
                {
                    var totalItemAmount = item.price - item.discount - item.other;
                    item.vat = (long)VatCalculator.GetVatAmount(totalItemAmount, item.vatPercent);

                    if (totalItemAmount == 0)
                    {
                        item.vatPercent = 0;
                    }
                }

                // Only the cash and card totals are sent as received amounts; the discount and
                // other totals reach the service only through the per-item fields.
                var model = new eposSaleModel();
                model.token = service.token;
                model.method = "Sale";
                model.@params.items.AddRange(items);
                model.@params.receivedCash = ePosCashPayment;
                model.@params.receivedCard = ePosCardPayment;
                model.staffName = AppStateManager.User.Name;
                model.companyAddress = settingModel.СompanyAddress;
                model.printerSize = settingModel.PaperSize;
                model.companyINN = settingModel.INN;
                model.companyName = settingModel.СompanyName;
                model.companyPhoneNumber = settingModel.CompanyPhoneNumber;

                // The card type comes from the first payment that has one, even when several card
                // payments exist.
                var paymentByCard = payments.FirstOrDefault(x => x.CardType != null);

                if (paymentByCard != null && paymentByCard.CardType != null)
                {
                    model.extraInfo = new ExtraInfo() { cardType = paymentByCard.CardType.Value };
                }

                // The token is cleared while the request is serialized so the log file does not
                // hold it, then restored before the request is sent.
                model.token = null;
                var log = JsonConvert.SerializeObject(model, Formatting.Indented);
                model.token = service.token;
                ePOSLogWriter.WriteLog(log, sale.Number.ToString());

                // The shift number is read before sending, so it is the shift current at that
                // moment; GetCurrentShift makes its own service calls and can throw.
                zReportNum = GetCurrentShift().Number;

                Responce = service.Sale(model);

                // An error response throws with the service's info and message; the log file then
                // holds only the request written above.
                if (Responce.error)
                {
                    throw new Exception("Operation failed!" + Environment.NewLine + Responce.info + Environment.NewLine + Responce.message);
                }

                // Rewrites the same sale-number file with the request followed by the response.
                log = log + Environment.NewLine + JsonConvert.SerializeObject(Responce, Formatting.Indented);
                ePOSLogWriter.WriteLog(log, sale.Number.ToString());
            }

            // Fiscal fields are copied from the response info, and the whole info is also kept as
            // indented JSON.
            var result = new FiscalizationResult()
            {
                AppletVersion = "1.0.2",
                DateTime = Responce.info.dateTime,
                FiscalSign = Responce.info.fiscalSign,
                QRCodeURL = Responce.info.qrCodeURL,
                ReceiptSeq = Responce.info.receiptSeq,
                TerminalID = Responce.info.terminalId,
                DataJsonString = JsonConvert.SerializeObject(Responce.info, Formatting.Indented),
                ZReportNumber = zReportNum,
                AppSerialNumber = Responce.virtualNumber
            };

            return result;
        }

        /// <summary>
        /// Writes one JSON file per sale number under Fiscalization\ePos, relative to the working
        /// directory; a later write for the same number replaces the file. The lock keeps
        /// concurrent writes apart. Any failure goes to ShowError rather than being rethrown, so a
        /// logging error does not stop the send.
        /// </summary>
        public static class ePOSLogWriter
        {
            private static readonly object _syncObj = new object();
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void WriteLog(string log, string fileName)
            {
                try
                {
                    lock (_syncObj)
                    {
                        var _dir = new DirectoryInfo("Fiscalization\\ePos");

                        if (!_dir.Exists)
                        {
                            _dir.Create();
                        }

                        File.WriteAllText(_dir.FullName + "\\" + fileName + ".json", log.ToString());
                    }
                }
                catch (Exception ex)
                {
                    ex.ShowError();
                }
            }
        }

        /// <summary>
        /// Builds one request entry for a quantity of a sale line. PackageCalculator is static, and
        /// TotalAmount is read right after each Calculate, so the call order matters. Example:
        /// total 25.00 at SalePrice with DiscountPercentage 0.1 gives price 2500 and discount 250;
        /// a null percentage gives discount 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public eposSaleItemModel eposItemModelFoctory(decimal quantity, SaleItemModel item, string productLabel)
        {
            var itemModel = new eposSaleItemModel();
            PackageCalculator.Calculate(quantity, item.PiecesCount, item.SalePrice);
            itemModel.price = (long)Math.Abs(PackageCalculator.TotalAmount * 100);
            itemModel.discount = (long)Math.Abs(Math.Round((item.DiscountPercentage ?? 0) * PackageCalculator.TotalAmount, 2) * 100);
            itemModel.vatPercent = (long)item.VAT;
            // VAT here uses SoldPrice rather than SalePrice and is in hundredths.
            // SendReceiptToMELDEVIO overwrites it later; the refund methods send it as set here.
            if (item.VAT != 0)
            {
                PackageCalculator.Calculate(quantity, item.PiecesCount, item.SoldPrice);
                itemModel.vat = (long)Math.Abs(VatCalculator.GetVatAmount(PackageCalculator.TotalAmount, item.VAT) * 100);
            }
            // The barcode is first cut to 20 characters on the source item itself, then only the
            // part before the first comma is kept. Example: "123,456" becomes "123", and a comma
            // past character 20 is lost by the first cut.
            if (!string.IsNullOrWhiteSpace(item.Barcode))
            {
                if (item.Barcode.Length > 20)
                {
                    item.Barcode = item.Barcode.Substring(0, 20);
                }

                if (item.Barcode.Contains(','))
                {
                    string[] values = item.Barcode.Split(',');
                    itemModel.barcode = values[0];
                }
                else
                {
                    itemModel.barcode = item.Barcode;
                }

                if (itemModel.barcode?.Length > 50)
                {
                    itemModel.barcode = itemModel.barcode.Substring(0, 50);
                }
            }
            itemModel.label = productLabel;
            itemModel.classCode = item.MXIK;
            itemModel.packageCode = (long)(item.MeldevioPackageCode ?? 0);
            // Quantity is sent in thousandths and truncated: 1.5 becomes 1500 and 0.0004 becomes
            // 0.
            itemModel.amount = (long)Math.Abs(quantity * 1000);

            // The name is the product name, a space and the factory name, cut to 50 characters;
            // with only a factory name it starts with a space.
            var name = string.Empty;

            if (!string.IsNullOrEmpty(item.ProductName))
            {
                name = item.ProductName;
            }
            if (!string.IsNullOrEmpty(item.FactoryName))
            {
                name += " " + item.FactoryName;
            }

            if (name.Length > 50)
            {
                itemModel.name = name.Substring(0, 50);
            }
            else
            {
                itemModel.name = name;
            }

            return itemModel;
        }

        /// <summary>
        /// Refunds a sale using the fiscal data stored locally for its parent sale. Labels and line
        /// quantities are taken as absolute values, so negative quantities are sent as positive
        /// entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FiscalizationResult SendRefoundToMELDEVIO(Guid RefoundSaleReceipId)
        {
            var multiplerPercentToMinValue = 100;

            var items = new List<eposSaleItemModel>();

            int zReportNum = 0;
            using (var context = KassaContextFactory.CreateContext())
            {
                var saleItemService = new SaleItemService(context);
                var saleItems = saleItemService.Get(RefoundSaleReceipId);

                var sale = context.Sales.First(x => x.Id == RefoundSaleReceipId);

                // Throws when the refund's parent sale is missing from the database.
                context.Sales.First(x => x.Id == sale.ParentId);

                foreach (var item in saleItems.OrderBy(x => x.Order).ToList())
                {
                    if ((int)item.VAT != 0 && (int)item.VAT != 12 && (int)item.VAT != 6)
                    {
                        throw new Exception($"Для товара {item.ProductName} неверно указан НДС {item.VAT}");
                    }

                    var labels = context.SaleItemProductLabels.Where(x => x.SaleLineItemId == item.Id).ToList();
                    decimal sumOfQuantity = 0;
                    foreach (var label in labels)
                    {
                        sumOfQuantity += Math.Abs(label.Quantity);
                        var itemModel = eposItemModelFoctory(Math.Abs(label.Quantity), item, label.ProductLabel);
                        items.Add(itemModel);
                    }

                    // Unlike the sale path, any nonzero remainder, however small, becomes an
                    // unlabelled entry.
                    if ((Math.Abs(item.Quantity) - sumOfQuantity) != 0)
                    {
                        var newQuantity = Math.Abs(item.Quantity) - sumOfQuantity;
                        var itemWithOutLabel = eposItemModelFoctory(newQuantity, item, "");
                        items.Add(itemWithOutLabel);
                    }
                }

                // Finds the fiscal info saved for the parent sale by joining the refund's ParentId
                // to the saved receipt's SaleId; no match aborts the refund.
                var refoundRecedit = context.Sales.Join(context.FiscalReceipInfos, s => s.ParentId, f => (Guid?)f.SaleId, (s, f) => new { s, f }).Where(x => x.s.Id == RefoundSaleReceipId).Select(x=>x.f).FirstOrDefault();

                if(refoundRecedit == null)
                {
                    throw new Exception("Чек с таким фискальными данными не найден");
                }

                var receiptSeq = 0;

                // The stored ReceiptSeq is text and must parse as an integer, or the refund is
                // aborted.
                if(!int.TryParse(refoundRecedit.ReceiptSeq,out receiptSeq))
                {
                    throw new Exception("Чек с таким фискальными данными не найден. Неверный ReceiptSeq");
                }

                var refoundInfo = new RefundInfo()
                {
                    dateTime = refoundRecedit.DateTime,
                    fiscalSign = refoundRecedit.FiscalSign,
                    receiptSeq = refoundRecedit.ReceiptSeq,
                    terminalId = refoundRecedit.TerminalId
                };

                var payments = context.SalePayments.Where(x => x.SaleId == RefoundSaleReceipId).ToList();
                // Refund payments are grouped by fixed PaymentTypeId lists, not by the MELDEVIO payment
                // settings used for sales. Types outside both lists are not sent.
                decimal? cardPayment = payments.Where(a => a.PaymentTypeId == 20 || a.PaymentTypeId == 40 || a.PaymentTypeId == 41 || a.PaymentTypeId == 21 || a.PaymentTypeId == 42).Sum(a => a.Amount);
                decimal? cashPayment = payments.Where(a => a.PaymentTypeId == 80 || a.PaymentTypeId == 1 || a.PaymentTypeId == 60 || a.PaymentTypeId == 90).Sum(a => a.Amount);

                var model = new eposRefundModel();
                model.token = service.token;
                model.method = "Refund";
                model.staffName = AppStateManager.User.Name;
                model.companyAddress = settingModel.СompanyAddress;
                model.printerSize = settingModel.PaperSize;
                model.companyINN = settingModel.INN.ToString();
                model.companyName = settingModel.СompanyName;
                // Amounts go to hundredths, are truncated, and lose their sign, so negative refund
                // payments are sent as positive. Discount and other payments are not spread here,
                // and each entry keeps the VAT from eposItemModelFoctory.
                model.@params.receivedCash = Math.Abs((long)(cashPayment * multiplerPercentToMinValue));
                model.@params.receivedCard = Math.Abs((long)(cardPayment * multiplerPercentToMinValue));
                
                // paycheckNumber repeats the original receipt's sequence number.
                model.@params.paycheckNumber = refoundInfo.receiptSeq.ToString();
                model.@params.items.AddRange(items);
                model.refundInfo = refoundInfo;

                model.token = null;
                var log = JsonConvert.SerializeObject(model, Formatting.Indented);
                model.token = service.token;
                ePOSLogWriter.WriteLog(log, sale.Number.ToString());

                zReportNum = GetCurrentShift().Number;

                // The request is logged before this call, so a thrown error leaves only the
                // request in the log file.
                var Responce = service.Refund(model);

                if (Responce.error)
                {
                    throw new Exception("Operation failed!" + Environment.NewLine + Responce.info + Environment.NewLine + Responce.message);
                }

                var result = new FiscalizationResult()
                {
                    AppletVersion = "1.0.2",
                    DateTime = Responce.info.dateTime,
                    FiscalSign = Responce.info.fiscalSign,
                    QRCodeURL = Responce.info.qrCodeURL,
                    ReceiptSeq = Responce.info.receiptSeq,
                    TerminalID = Responce.info.terminalId,
                    DataJsonString = JsonConvert.SerializeObject(Responce.info, Formatting.Indented),
                    ZReportNumber = zReportNum,
                    AppSerialNumber = Responce.virtualNumber
                };

                log = log + Environment.NewLine + JsonConvert.SerializeObject(Responce, Formatting.Indented);
                ePOSLogWriter.WriteLog(log, sale.Number.ToString());

                return result;
            }
        }

        /// <summary>
        /// Same refund flow as the other overload, but the original receipt's fiscal data is
        /// fetched from the service by sequence number instead of read from the local database.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FiscalizationResult SendRefoundToMELDEVIO(Guid RefoundSaleReceipId, int receiptSeq)
        {
            var multiplerPercentToMinValue = 100;

            var items = new List<eposSaleItemModel>();

            int zReportNum = 0;
            using (var context = KassaContextFactory.CreateContext())
            {
                var saleItemService = new SaleItemService(context);
                var saleItems = saleItemService.Get(RefoundSaleReceipId);

                var sale = context.Sales.First(x => x.Id == RefoundSaleReceipId);

                context.Sales.First(x => x.Id == sale.ParentId);

                foreach (var item in saleItems.OrderBy(x => x.Order).ToList())
                {
                    if ((int)item.VAT != 0 && (int)item.VAT != 12 && (int)item.VAT != 6)
                    {
                        throw new Exception($"Для товара {item.ProductName} неверно указан НДС {item.VAT}");
                    }

                    var labels = context.SaleItemProductLabels.Where(x => x.SaleLineItemId == item.Id).ToList();
                    decimal sumOfQuantity = 0;
                    foreach (var label in labels)
                    {
                        sumOfQuantity += Math.Abs(label.Quantity);
                        var itemModel = eposItemModelFoctory(Math.Abs(label.Quantity), item, label.ProductLabel);
                        items.Add(itemModel);
                    }

                    if ((Math.Abs(item.Quantity) - sumOfQuantity) != 0)
                    {
                        var newQuantity = Math.Abs(item.Quantity) - sumOfQuantity;
                        var itemWithOutLabel = eposItemModelFoctory(newQuantity, item, "");
                        items.Add(itemWithOutLabel);
                    }
                }

                var refoundRecedit = service.GetReceiptInfoByNumber(receiptSeq);
                // A null response or a missing message aborts the refund; the service's error text
                // is appended when the response exists.
                if(refoundRecedit == null || refoundRecedit.message == null)
                {
                    throw new Exception("Чек с таким фискальными данными не найден - " + refoundRecedit?.ErrorMessage);
                }

                var fiscalReceitInfo = refoundRecedit.message;

                // The service date has "T", "-" and ":" removed and its first 14 characters kept,
                // so a yyyy-MM-ddTHH:mm:ss value becomes yyyyMMddHHmmss; Substring throws if fewer
                // than 14 characters remain.
                var refoundInfo = new RefundInfo()
                {
                    dateTime = fiscalReceitInfo.dateTime.Replace("T", "").Replace("-", "").Replace(":", "").Substring(0, 14),
                    fiscalSign = fiscalReceitInfo.fiscalSign,
                    receiptSeq = fiscalReceitInfo.receiptSeq,
                    terminalId = fiscalReceitInfo.terminalId
                };

                var payments = context.SalePayments.Where(x => x.SaleId == RefoundSaleReceipId).ToList();
                decimal? cardPayment = payments.Where(a => a.PaymentTypeId == 20 || a.PaymentTypeId == 40 || a.PaymentTypeId == 41 || a.PaymentTypeId == 21 || a.PaymentTypeId == 42).Sum(a => a.Amount);
                decimal? cashPayment = payments.Where(a => a.PaymentTypeId == 80 || a.PaymentTypeId == 1 || a.PaymentTypeId == 60 || a.PaymentTypeId == 90).Sum(a => a.Amount);

                var model = new eposRefundModel();
                model.token = service.token;
                model.method = "Refund";
                model.staffName = AppStateManager.User.Name;
                model.companyAddress = settingModel.СompanyAddress;
                model.printerSize = settingModel.PaperSize;
                model.companyINN = settingModel.INN.ToString();
                model.companyName = settingModel.СompanyName;
                model.@params.receivedCash = Math.Abs((long)(cashPayment * multiplerPercentToMinValue));
                model.@params.receivedCard = Math.Abs((long)(cardPayment * multiplerPercentToMinValue));

                model.@params.paycheckNumber = refoundInfo.receiptSeq.ToString();
                model.@params.items.AddRange(items);
                model.refundInfo = refoundInfo;

                model.token = null;
                var log = JsonConvert.SerializeObject(model, Formatting.Indented);
                model.token = service.token;
                ePOSLogWriter.WriteLog(log, sale.Number.ToString());

                zReportNum = GetCurrentShift().Number;

                var Responce = service.Refund(model);

                if (Responce.error)
                {
                    throw new Exception("Operation failed!" + Environment.NewLine + Responce.info + Environment.NewLine + Responce.message);
                }

                // AppSerialNumber is left empty here, while the other send methods take it from
                // the response.
                var result = new FiscalizationResult()
                {
                    AppletVersion = "1.0.2",
                    DateTime = Responce.info.dateTime,
                    FiscalSign = Responce.info.fiscalSign,
                    QRCodeURL = Responce.info.qrCodeURL,
                    ReceiptSeq = Responce.info.receiptSeq,
                    TerminalID = Responce.info.terminalId,
                    DataJsonString = JsonConvert.SerializeObject(Responce.info, Formatting.Indented),
                    ZReportNumber = zReportNum,
                    AppSerialNumber = ""
                };

                log = log + Environment.NewLine + JsonConvert.SerializeObject(Responce, Formatting.Indented);
                ePOSLogWriter.WriteLog(log, sale.Number.ToString());

                return result;
            }
        }

        #region Shift

        /// <summary>
        /// Reads the open shift (index 0) when IsZreportOpen succeeds, otherwise index 1, so this
        /// makes two service calls. Count and number fields are cast to int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VirtualPOSShiftInfo GetCurrentShift()
        {
            ZreportByNumberOrIndexResponce Responce = null;

            if (IsZreportOpen())
            {
                Responce = service.ZreportByIndex(0);
            }
            else
            {
                Responce = service.ZreportByIndex(1);
            }

            var zReport = new VirtualPOSShiftInfo()
            {
                AppletVersion = Responce.message.appletVersion,
                CloseTimeString = Responce.message.closeTime,
                Count = (int)Responce.message.count,
                FirstReceiptSeq = Responce.message.firstReceiptSeq,
                LastReceiptSeq = Responce.message.lastReceiptSeq,
                Number = (int)Responce.message.number,
                OpenTimeString = Responce.message.openTime,
                TerminalID = Responce.message.terminalID,
                TotalRefundCard = Responce.message.totalRefundCard,
                TotalRefundCash = Responce.message.totalRefundCash,
                TotalRefundCount = (int)Responce.message.totalRefundCount,
                TotalRefundVAT = Responce.message.totalRefundVAT,
                TotalSaleCard = Responce.message.totalSaleCard,
                TotalSaleCash = Responce.message.totalSaleCash,
                TotalSaleCount = (int)Responce.message.totalSaleCount,
                TotalSaleVAT = Responce.message.totalSaleVAT,
                paycheck = Responce.message.paycheck,
            };

            return zReport;
        }

        /// <summary>
        /// Any exception from requesting index 0 is read as no open shift; the returned content is
        /// never examined.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsZreportOpen()
        {
            try
            {
                var status = service.ZreportByIndex(0);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Passes straight to the service; errors propagate to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OpenShift()
        {
            service.OpenZreport();
        }

        /// <summary>
        /// Passes straight to the service; errors propagate to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloseShift()
        {
            service.CloseZreport();
        }

        /// <summary>
        /// Prints locally through ReceiptPrinter; no service call is made.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PrintReceipt(Guid ReceipId)
        {
            Printing.ReceiptPrinter.PrintSale(ReceipId);
        }

        /// <summary>
        /// Prints the paycheck text of whichever shift GetCurrentShift selects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PrintCurrentZReport()
        {
            Printing.ReceiptPrinter.PrintText(GetCurrentShift().paycheck.ToString());
        }

        #endregion

        /// <summary>
        /// Returns the service response for the address unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public eposApiClient.Models.Responce.SimpleResponce GetDeviceId(string address)
        {
            return service.GetDeviceId(address);
        }
    }
}
