/*
 * Fiscalizes sales and refunds through a TSFiscalDrive HTTP service. Each receipt's line items are
 * read from the local database, split per product label, priced in hundredths and counted in
 * thousandths, then posted as a JSON receipt. Every call goes through PostRequestRespose, which
 * blocks on a static HttpClient and uses the static base address that the first constructor loads
 * from stored settings. Sales and refunds both post the receipt to "api" and then post the string
 * it returns to "api/v2/Sales", turning that reply into a FiscalizationResult. GetCurrentShift
 * combines three info calls into shift data, which is used for Z-report numbers, status checks and
 * printing.
 */
using Newtonsoft.Json;
using LanvoLix;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Documents.Sales;
using BelriRa.MELDEVIOFiscalization.MELDEVIODirect;
using BelriRa.MELDEVIOFiscalization.MELDEVIOPaymentSetting;
using BelriRa.Views.DocumentView.SaleView;
using BelriRa.Views.SaleView;
using BelriRa.Views.VirtualPOS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Windows;

namespace BelriRa.MELDEVIOFiscalization.TSFiscal
{
    /// <summary>
    /// Credit, advance and the sequence-number refund overload are not supported by this manager
    /// and throw NotSupportedException.
    /// </summary>
    public class TSFiscalManager : IFiscalizationManager
    {
        /// <summary>
        /// Shared by every instance; the constructor treats null as "settings not loaded yet" and
        /// reloads them.
        /// </summary>
        static HttpClient client;
        public static string _baseUrl;
        /// <summary>
        /// Active flag from stored settings, copied into each new instance's IsEnabled.
        /// </summary>
        private static bool _isActive;

        public static TSFiscalDriveAPISettingsModel settings;

        /// <summary>
        /// Only the first instance after start or after ResetSettings creates the client and reads
        /// the settings; later instances reuse the static values, so a changed address or flag
        /// takes effect only after ResetSettings.
        /// </summary>
        public TSFiscalManager()
        {
            if (client == null)
            {
                client = new HttpClient();
                var vm = new TSFiscalDriveAPISettingsViewModel(null);
                vm.Load();
                _isActive = vm.Model.IsActive;
                _baseUrl = vm.Model.AIPAddress;
            }
            IsEnabled = _isActive;
        }

        /// <summary>
        /// Clearing the client makes the next constructor reload the address and active flag from
        /// stored settings.
        /// </summary>
        public static void ResetSettings()
        {
            client = null;
            settings = null;
        }

        public string DisplayName => "ТС Фискальный";

        public bool IsEnabled { get; set; }

        /// <summary>
        /// Posts synchronously by blocking on .Result and maps the reply. With status 200, an empty
        /// body or a body of just two quote characters gives default(T), and anything else is
        /// deserialized to T; any other status throws with the status and raw body. Query pairs are
        /// joined as key=value with &amp; and are not URL-encoded.
        /// </summary>
        private T PostRequestRespose<T>(string requestName, object requestBodyObject = null, Dictionary<string, string> query = null)
        {
            // The base address and requestName are concatenated with no separator, so the address
            // must end where the request path begins.
            var url = _baseUrl + requestName;
            if (query != null && query.Count > 0)
            {
                url += "?" + string.Join("&", query.Select(o => $"{ o.Key}={o.Value}"));
            }
            string requestJson = string.Empty;
            if (requestBodyObject != null)
            {
                requestJson = JsonConvert.SerializeObject(requestBodyObject, new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                });
            }
            // With no body object the content is null, and the post is sent without a body.
            var content = requestBodyObject == null ? null : new StringContent(JsonConvert.SerializeObject(requestBodyObject), Encoding.UTF8, "application/json");

            var r = client.PostAsync(url, content).Result;

            var json = r.Content.ReadAsStringAsync().Result;
            if (r.StatusCode == HttpStatusCode.OK)
            {
                if (string.IsNullOrWhiteSpace(json) || json == "\"\"")
                {
                    return default(T);
                }
                return JsonConvert.DeserializeObject<T>(json);
            }

            throw new Exception("Ответ из TSFiscalDrive вернул статус " + r.StatusCode.ToString() + "\nСообщение: " + json);
        }

        /// <summary>
        /// Builds and sends a sale receipt for SaleReceiptId. Throws if the sale is missing, if a
        /// line has a VAT rate other than 0, 12 or 6, or if a card payment of type 3 lacks its card
        /// number; HTTP failures also surface as exceptions.
        /// </summary>
        public FiscalizationResult SendReceiptToMELDEVIO(Guid SaleReceiptId)
        {
            RegisterReceiptResponse baraca_resp;
            int zReportNumber = 0;
            List<Item> _itemModelList = new List<Item>();
            using (var context = KassaContextFactory.CreateContext())
            {
                var _saleReceipt = context.Sales.First(o => o.Id == SaleReceiptId);

                var items = new SaleItemService(context).Get(_saleReceipt.Id);



                // Lines are handled in their Order, so items reach the receipt in that sequence.
                var sales = items.OrderBy(o => o.Order).ToList();

                foreach (var item in sales)
                {

                    if ((int)item.VAT != 0 && (int)item.VAT != 12 && (int)item.VAT != 6)
                    {
                        throw new Exception(string.Format("Для {0} Применена {1}% ставка налога.\nТребуется 0%, 12% или 6%", item.ProductName, item.VAT));
                    }


                    // Each product label on the line becomes its own item with that label's
                    // quantity, and the remainder becomes one item without a label. For a line of
                    // 5 with labels of 2 and 1, the items are 2, 1 and 2.
                    var labels = context.SaleItemProductLabels
                        .Where(o => o.SaleLineItemId == item.Id).ToList();

                    decimal qnt = 0;
                    foreach (var _label in labels)
                    {
                        qnt += _label.Quantity;
                        var i = eposItemModelFoctory(_label.Quantity, item, _label.ProductLabel);
                        _itemModelList.Add(i);
                    }

                    var labelLessProds = item.Quantity - qnt;
                    // Leftovers below the tolerance are dropped, so rounding residue from label
                    // quantities creates no extra item.
                    if (labelLessProds >= Helpers.NumericConstants.Tolerance)
                    {
                        var i = eposItemModelFoctory(labelLessProds, item, "");
                        _itemModelList.Add(i);
                    }

                }

                decimal cartSum = default(decimal);
                decimal cashSum = default(decimal);
                decimal discountSum = default(decimal);
                decimal otherSum = default(decimal);

                var sps = context.SalePayments.Where(o => o.SaleId == SaleReceiptId).ToList();

                var paymentType = new MELDEVIOPaymentSettingViewModel(null);
                paymentType.Load();

                // A payment whose type maps to none of these four MELDEVIO kinds adds to no sum.
                foreach (var _sp in sps)
                {
                    var pg = paymentType.GetMELDEVIOPaymentByPaymentTypeId(_sp.PaymentTypeId);

                    if (pg == MELDEVIOPaymentType.BankCard)
                    {
                        cartSum += _sp.Amount;
                    }

                    if (pg == MELDEVIOPaymentType.Cash)
                    {
                        cashSum += _sp.Amount;
                    }


                    if (pg == MELDEVIOPaymentType.Discount)
                    {
                        discountSum += _sp.Amount;
                    }



                    if (pg == MELDEVIOPaymentType.Other)
                    {
                        otherSum += _sp.Amount;
                    }

                }

                // Sums are converted to hundredths and truncated: 12.345 becomes 1234.
                var _receivedCard = (long)(cartSum * 100);
                var _receivedCash = (long)(cashSum * 100);

                var _discount = (long)(discountSum * 100);
                var _other = (long)(otherSum * 100);

                // Total gross price in hundredths across all items; it weights each item's share
                // of the discount and other payments.
                var t = _itemModelList.Sum(o => o.Price);
                //Размазываем скидки по всем товарам

                if (_discount != 0)
                {
                    // Each item gets the discount times its share of t. With prices 6000 and 4000
                    // and a discount of 1000, the shares are 600 and 400. Truncation can leave the
                    // shares below the total: three items of 3333, 3333 and 3334 with a discount
                    // of 100 get 33 each. If t is zero, a non-zero discount makes the decimal
                    // division throw.
                    foreach (var item in _itemModelList) {
                        decimal percent = ((decimal)item.Price / (decimal)t);
                        item.Discount += (long)(_discount * percent);
                    }
                }


                if (_other != 0)
                {
                    // Payments mapped to Other are spread over the items in the same proportion as
                    // the discount.
                    foreach (var item in _itemModelList)
                    {
                        decimal percent = ((decimal)item.Price / (decimal)t);
                        item.Other += (long)(_other * percent);
                    }
                }





                // VAT is recomputed from the price net of the discount and other shares, replacing
                // the VAT the factory set. The values are already in hundredths, so no further
                // scaling is applied, and an item with a zero net price gets a zero VAT rate.
                foreach (var item in _itemModelList)
                {

                    var price = item.Price - item.Discount - item.Other;
                    item.VAT = (long)VatCalculator.GetVatAmount(price, item.VATPercent);
                    if (price==0 )
                        item.VATPercent = 0;
                }

                // Only cash and card totals are reported as received; discount and other sums
                // reach the receipt only through the item shares.
                var receipt = new JsonReceipt();
                receipt.Items = _itemModelList;
                receipt.ReceivedCash = _receivedCash;
                receipt.ReceivedCard = _receivedCard;



                // Extra details are attached only when a card amount exists. The first payment
                // whose type view is BankCard supplies the card type, number and PPTID, and the
                // first Online one supplies QR payment data, both into the same ExtraInfo.
                if (receipt.ReceivedCard != 0)
                {

                    var cardPayment = context.SalePayments.Where(o => o.SaleId == SaleReceiptId)
                          .Join(context.PaymentTypes, p => p.PaymentTypeId, pt => pt.Id, (p, pt) => new { p, pt })
                          .Where(o => o.p.SaleId == SaleReceiptId && o.pt.PaymentView == LanvoLix.Models.Settings.PaymentView.BankCard)
                          .Select(o => o.p).FirstOrDefault();

                    if (cardPayment != null)
                    {
                        if (receipt.ExtraInfo == null)
                        {
                            receipt.ExtraInfo = new ExtraInfo();
                        }

                        // A null CardType is sent as 2. Type 3 requires a card number; otherwise
                        // the whole send fails before anything is posted.
                        receipt.ExtraInfo.CardType = (byte)(cardPayment.CardType ?? 2);
                        if (cardPayment.CardType == 3)
                        {
                            if (String.IsNullOrEmpty(cardPayment.CardNumber))
                            {
                                throw new Exception("Была выбрана карта HUMO, но не указана её SMS-PAY-ID, выберите другую карту или укажите её SMS-PAY-ID!");
                            }
                        }
                        receipt.ExtraInfo.CardNumber = cardPayment.CardNumber;
                        receipt.ExtraInfo.PPTID = cardPayment.PPTID;
                    }

                    cardPayment = context.SalePayments.Where(o => o.SaleId == SaleReceiptId)
                      .Join(context.PaymentTypes, p => p.PaymentTypeId, pt => pt.Id, (p, pt) => new { p, pt })
                      .Where(o => o.p.SaleId == SaleReceiptId && o.pt.PaymentView == LanvoLix.Models.Settings.PaymentView.Online)
                      .Select(o => o.p).FirstOrDefault();
                    if (cardPayment != null)
                    {
                        if (receipt.ExtraInfo == null)
                        {
                            receipt.ExtraInfo = new ExtraInfo();
                        }
                        receipt.ExtraInfo.QRPaymentID = cardPayment.QRPaymentID;
                        // A provider of None is sent as null instead of as its numeric value.
                        receipt.ExtraInfo.QRPaymentProvider = cardPayment.QRPaymentProvider == QRPaymentProviderTypeEnum.None ? null : (ushort?)cardPayment.QRPaymentProvider;
                        receipt.ExtraInfo.PhoneNumber = cardPayment.PhoneNumber;
                    }


                }


                receipt.Type = 0;
                receipt.Operation = 0;
                // Receipt time comes from the database clock, not the local machine.
                receipt.Time = new Views.BaseViewModel().GetDatabaseTime().ToString("yyyy-MM-dd HH:mm:ss");

                /// for Debagging
                JsonConvert.SerializeObject(receipt, Formatting.Indented);

                // The Z-report number is the current Z-report count from fiscal memory, read
                // through extra HTTP calls before the receipt is posted.
                zReportNumber = GetCurrentShift().Number;
                // Two-step send: the receipt goes to "api", and the string returned is posted as
                // the body of the "api/v2/Sales" call, whose reply is mapped into the result.
                var response = PostRequestRespose<string>("api", receipt);
                baraca_resp = PostRequestRespose<RegisterReceiptResponse>("api/v2/Sales", response);
            }


            // AppletVersion is a fixed string here, not taken from the reply; the full reply is
            // kept as indented JSON in DataJsonString.
            return new FiscalizationResult()
            {
                AppletVersion = "4.6",
                DateTime = baraca_resp.DateTime,
                FiscalSign = baraca_resp.FiscalSign,
                QRCodeURL = baraca_resp.QRCodeURL,
                ReceiptSeq = baraca_resp.ReceiptSeq.ToString(),
                TerminalID = baraca_resp.TerminalID,
                DataJsonString = JsonConvert.SerializeObject(baraca_resp, Formatting.Indented),
                ZReportNumber = zReportNumber,
                AppSerialNumber = baraca_resp.AppSerialNumber
            };
        }


        /// <summary>
        /// Turns a quantity of one sale line into a receipt item, with price and discount in
        /// hundredths and amount in thousandths. Barcode, label, code and name are trimmed as set
        /// below. When item.Barcode is over 20 characters, it is shortened on the passed line
        /// itself.
        /// </summary>
        public Item eposItemModelFoctory(decimal quantity, SaleItemModel item, string productLabel)
        {
            var i = new Item();
            // PackageCalculator keeps its result in static state, so TotalAmount must be
            // read right after each Calculate call. The second call below overwrites it.
            PackageCalculator.Calculate(quantity, item.PiecesCount, item.SalePrice);
            // Price is the absolute package total in hundredths, truncated: a total of 15.499
            // becomes 1549.
            i.Price = (long)(Math.Abs(PackageCalculator.TotalAmount) * 100);
            // DiscountPercentage is used as a plain factor on the total, rounded to 2 places and
            // then scaled: 0.1 on a total of 50 gives 5.00, or 500.
            i.Discount = (long)(Math.Abs(Math.Round((decimal)(item.DiscountPercentage ?? 0) * PackageCalculator.TotalAmount, 2) * 100));
            i.VATPercent = (byte)item.VAT;
            if (item.VAT != 0)
            {
                // VAT is based on SoldPrice rather than SalePrice; at a zero rate the VAT field
                // keeps its default.
                PackageCalculator.Calculate(quantity, item.PiecesCount, item.SoldPrice);
                i.VAT = (long)(Math.Abs(VatCalculator.GetVatAmount(PackageCalculator.TotalAmount, item.VAT)) * 100);
            }

            // The stored barcode is first cut to 20 characters, then only the part before the
            // first comma is sent.
            if (!string.IsNullOrWhiteSpace(item.Barcode))
            {
                if (item.Barcode.Length > 20)
                {
                    item.Barcode = item.Barcode.Substring(0, 20);
                }
                if (item.Barcode.Contains(','))
                {
                    var barArray = item.Barcode.Split(',');
                    i.Barcode = barArray[0];
                }
                else {
                    i.Barcode = item.Barcode;
                }
                if (i.Barcode?.Length > 50)
                {
                    i.Barcode = i.Barcode.Substring(0, 50);
                }
            }
            
            // Labels always gets exactly one entry: the label as passed when it is null or empty,
            // otherwise the value from ProductLabelHelper.
            i.Labels = new List<string>();
            var labelTemp = productLabel;

            if (!string.IsNullOrEmpty(labelTemp))
            {
                labelTemp = NordaRo.DataConfigurations.ProductLabelHelper.GetProductLabel(productLabel);
            }

            i.Labels.Add(labelTemp);


            i.SPIC = item.MXIK;
            // A missing package code is sent as "0".
            i.PackageCode = (item.MeldevioPackageCode ?? 0 ).ToString();

            // Amount is the quantity in thousandths, truncated and made positive: 1.5 gives 1500.
            i.Amount = (long)Math.Abs(quantity * 1000);
            i.OwnerType = 0;


            // The name is ProductName, followed by " ," and FactoryName when that is present, cut
            // to 50 characters. With only a factory name, the name starts with " ,".
            string nameTemp = string.Empty;
            if (!String.IsNullOrEmpty(item.ProductName))
            {
                nameTemp = item.ProductName;
            }

            if (!String.IsNullOrEmpty(item.FactoryName))
            {
                nameTemp = nameTemp + " ," + item.FactoryName;
            }

            if (nameTemp.Length > 50)
            {
                i.Name = nameTemp.Substring(0, 50);
            }
            else {
                i.Name = nameTemp;
            }

            return i;
        }

        /// <summary>
        /// Builds a refund receipt for the refund sale RefoundSaleReceipId, which points to the
        /// original fiscalized sale through its ParentId. Quantities and amounts are taken as
        /// absolute values. Unlike the sale path, discounts and other payments are not spread over
        /// the items, and VAT is not recomputed.
        /// </summary>
        public FiscalizationResult SendRefoundToMELDEVIO(Guid RefoundSaleReceipId)
        {
            // Scale factor to hundredths for the payment sums: 12.50 becomes 1250.
            var discountVat = 100;
            List<Item> _itemModelList = new List<Item>();
            RegisterReceiptResponse baraca_resp;
            int zReportNumber = 0;
            using (var context = KassaContextFactory.CreateContext())
            {
                var items = new SaleItemService(context).Get(RefoundSaleReceipId);
                var sales = items.OrderBy(o => o.Order).ToList();
                var refoundSale = context.Sales.First(o => o.Id == RefoundSaleReceipId);
                // Throws if the refund's parent sale does not exist, which stops the refund before
                // any request is made.
                context.Sales.First(o => o.Id == refoundSale.ParentId);
                foreach (var item in sales)
                {
                    if((int)item.VAT!=0 && (int)item.VAT!=12 && (int)item.VAT != 6)
                    {
                        throw new Exception(string.Format("Для {0} Применена {1}% ставка налога.\nТребуется 0%, 12% или 6%", item.ProductName, item.VAT));
                    }


                    var labels = context.SaleItemProductLabels
                        .Where(o => (o.SaleLineItemId == item.Id)).ToList();

                    decimal qnt = 0;
                    foreach (var _label in labels)
                    {
                        qnt += Math.Abs(_label.Quantity);

                        var i = eposItemModelFoctory(Math.Abs(_label.Quantity), item, _label.ProductLabel);
                        _itemModelList.Add(i);
                    }

                    var labelLessProds = Math.Abs(item.Quantity) - qnt;
                    // Any non-zero leftover becomes an item without a label here; unlike the sale
                    // path, no tolerance is applied.
                    if (labelLessProds != 0)
                    {
                        var i = eposItemModelFoctory(labelLessProds, item, "");
                        _itemModelList.Add(i);
                    }
                }
                var saleList = context.Sales;
                var paymentList = context.SalePayments;
                var fiscalList = context.FiscalReceipInfos;


                // Finds the fiscal data stored for the parent sale by joining the refund's
                // ParentId to FiscalReceipInfos.SaleId; the first match is used.
                var fiscalSell = saleList.Join(fiscalList,
                   s1 => s1.ParentId,
                   m => m.SaleId,
                   (s1, m) => new { ss = s1, r = m }
                   ).Where(o => o.ss.Id == RefoundSaleReceipId).Select(o => o.r).FirstOrDefault();

                if (fiscalSell == null)
                {
                    throw new Exception("Возврат невозможно провести так как для этого чека нет данных фискального документа.");
                }

                // The stored sequence must parse as int, although it is parsed again as long for
                // RefundInfo.
                var ref_seq = 0;
                if (!int.TryParse(fiscalSell.ReceiptSeq, out ref_seq))
                {
                    throw new Exception("Невозможно определить порядковый номер для рефаунд чека");
                }

                // The stored date string is parsed with the current culture and sent again as
                // yyyy-MM-ddTHH:mm:ss.
                var ref_dt = DateTime.Parse(fiscalSell.DateTime);

                var ref_ds = ref_dt.ToString("yyyy-MM-ddTHH:mm:ss");


                var refound = new RefundInfo
                {
                    DateTime = ref_ds,
                    FiscalSign = fiscalSell.FiscalSign,
                    ReceiptSeq = long.Parse(fiscalSell.ReceiptSeq),
                    TerminalID = fiscalSell.TerminalId
                };

                var paymentLits = context.SalePayments.Where(o => o.SaleId == RefoundSaleReceipId).ToList();
                // Cash and card are chosen here by fixed payment type ids, not by the MELDEVIO mapping
                // used for sales. Payments with other ids are not counted.
                var cashSum = paymentLits.Where(o => o.PaymentTypeId == 80 || o.PaymentTypeId == 1
                                                || o.PaymentTypeId == 60 || o.PaymentTypeId == 90)
                    .Sum(o => o.Amount);
                var cardSum = paymentLits.Where(o => o.PaymentTypeId == 20 || o.PaymentTypeId == 40
                            || o.PaymentTypeId == 41 || o.PaymentTypeId == 21 || o.PaymentTypeId == 42)
                    .Sum(o => o.Amount);
                var receipt = new JsonReceipt();
                // Refund totals are sent as positive hundredths, truncated: a stored -12.50
                // becomes 1250.
                receipt.ReceivedCash = (long)Math.Abs(cashSum * discountVat);
                receipt.ReceivedCard = (long)Math.Abs(cardSum * discountVat);
                receipt.Items = _itemModelList;
                receipt.RefundInfo = refound;
                receipt.Type = 0;
                // Operation is 1 here and 0 for sales, and RefundInfo references the original
                // receipt.
                receipt.Operation = 1;
                receipt.Time = new Views.BaseViewModel().GetDatabaseTime().ToString("yyyy-MM-dd HH:mm:ss");
                zReportNumber = GetCurrentShift().Number;
                var response = PostRequestRespose<string>("api", receipt);
                baraca_resp = PostRequestRespose<RegisterReceiptResponse>("api/v2/Sales", response);
            }

            return new FiscalizationResult()
            {
                AppletVersion = "4.4",
                DateTime = baraca_resp.DateTime,
                FiscalSign = baraca_resp.FiscalSign,
                QRCodeURL = baraca_resp.QRCodeURL,
                ReceiptSeq = baraca_resp.ReceiptSeq.ToString(),
                TerminalID = baraca_resp.TerminalID,
                DataJsonString = JsonConvert.SerializeObject(baraca_resp, Formatting.Indented),
                ZReportNumber = zReportNumber,
                  AppSerialNumber = baraca_resp.AppSerialNumber
            };
        }

        public FiscalizationResult SendRefoundToMELDEVIO(Guid ReceipId, int receiptSeq)
        {
            throw new NotSupportedException();
        }

        public  FiscalizationResult SendCreditCheck(Guid ReceiptId, decimal ReceivedCash, decimal RecivedCard)
        {
            throw new NotSupportedException();
        }

        public FiscalizationResult SendAdvanceCheck(Guid ReceiptId, decimal ReceivedCash, decimal RecivedCard)
        {
            throw new NotSupportedException();
        }

        public void PrintReceipt(Guid ReceipId)
        {
            Printing.ReceiptPrinter.PrintSale(ReceipId);
        }

        /// <summary>
        /// Reads shift data from the device, then company name, address, serial number and INN from
        /// stored settings, and prints them on a Z-report panel. No report is closed or requested
        /// on the device.
        /// </summary>
        public  void PrintCurrentZReport()
        {
            var shifInfo = GetCurrentShift();
            var set = TSFiscalDriveAPISettingsViewModel.LoadSettings();
            var view = new OFDZReportPrintView(shifInfo,set.OficcialName,set.СompanyAddress,set.SerialNumber,set.INN);
            Printing.ReceiptPrinter.PrintPanel(view.MainPanel);
        }

        /// <summary>
        /// Serves as a connectivity check: it returns normally only when every call made by
        /// GetCurrentShift gets status 200, and otherwise throws.
        /// </summary>
        public void CheckStatus()
        {
            GetCurrentShift();
            return;
        }

        /// <summary>
        /// Replaces the shared base address for every instance before checking, and keeps the new
        /// address even if the check throws.
        /// </summary>
        public void CheckStatus(string address)
        {
            _baseUrl = address;
            GetCurrentShift();
        }

        /// <summary>
        /// Builds shift info from three calls: fiscal memory info for the Z-report count, Z-report
        /// info only when at least one Z-report exists, and POS info for the applet version. With
        /// no Z-reports, all Z-report fields keep the defaults of a new ZReportInfoResponse.
        /// </summary>
        public  VirtualPOSShiftInfo GetCurrentShift()
        {
            IEnumerable<string> list = null;
            Dictionary<string, string> query = new Dictionary<string, string>
             {
                 {"receiptType","24" }
             };
            // list is always null at this point, so the fixed field list below is always used. It
            // is sent as one comma-joined fields value alongside receiptType 24.
            if (list == null || list.Count() == 0)
            {
                list = new List<string>()
                     {
                       "ReceiptSeq",
                       "DateTime",
                       "Time",
                       "Barcode" ,
                       "OfflineMode",
                       "ReceivedCash",
                       "ReceivedCard",
                       "ReceiptId",
                       "AppletVersion",
                       "FiscalSign",
                       "FiscalDocNumber",
                     };
            }
            var fields = string.Join(",", list);
            query.Add("fields", fields);

            var fiscalMemoryInfo = PostRequestRespose<FiscalMemoryInfoResponse>("api/v2/FiscalMemory/GetInfo", null, null);
            ZReportInfoResponse info = new ZReportInfoResponse();
            if (fiscalMemoryInfo.ZReportsCount > 0)
            {
                info = PostRequestRespose<ZReportInfoResponse>("api/v2/ZReports/GetZReportInfo", null, query);
            }

            var solCurr = PostRequestRespose<FiscalDriveInfo>("api/v2/POS/GetInfo", null, null);

            // Number is the Z-report count, which sales and refunds record as their Z-report
            // number.
            var posInfo = new VirtualPOSShiftInfo
            {
                AppletVersion = solCurr.AppletVersion,
                CloseTimeString = info.CloseTime,
                Count = info.TotalSaleCount,
                FirstReceiptSeq = info.FirstReceiptSeq.ToString(),
                LastReceiptSeq = info.LastReceiptSeq.ToString(),
                Number = fiscalMemoryInfo.ZReportsCount,
                OpenTimeString = info.OpenTime,
                TerminalID = info.TerminalID,
            };



           // Totals objects missing from the reply count as zero.
           posInfo.TotalRefundCard = info.TotalCard?.Refund ?? 0;
           posInfo.TotalRefundCash = info.TotalCash?.Refund ?? 0;
           posInfo.TotalRefundCount = info.TotalRefundCount;
           posInfo.TotalRefundVAT = info.TotalVAT?.Refund ?? 0;

            posInfo.TotalSaleCard = info.TotalCard?.Sale ?? 0;
            posInfo.TotalSaleCash = info.TotalCash?.Sale ?? 0;
            posInfo.TotalSaleCount = info.TotalSaleCount;
            posInfo.TotalSaleVAT = info.TotalVAT?.Sale ?? 0;

            return posInfo;


        }
      
        /// <summary>
        /// Posts to POS/Open with the OpenPOS receipt type as a query value. The reply is ignored,
        /// and failures throw from PostRequestRespose.
        /// </summary>
        public  void OpenShift()
        {
            var receiptType = (int)FiscalReceiptType.OpenPOS;
            var query = new Dictionary<string, string>
            {
                {"receiptType",receiptType.ToString() }
            };
            PostRequestRespose<string>("api/v2/POS/Open", null, query);
        }

        /// <summary>
        /// Works like OpenShift but posts to POS/Close with the ClosePOS receipt type.
        /// </summary>
        public  void CloseShift()
        {
            var receiptType = (int)FiscalReceiptType.ClosePOS;
            var query = new Dictionary<string, string>
            {
                {"receiptType",receiptType.ToString() }
            };
            PostRequestRespose<string>("api/v2/POS/Close", null, query);
        }
    }
}
