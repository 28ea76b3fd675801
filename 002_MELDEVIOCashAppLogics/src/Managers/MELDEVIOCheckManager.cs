/*
 * Exposes receipt operations as a thin layer over an IOFDCheckService created from an RPC address.
 * Sale, advance and credit sends first run ModelValid on the receipt and only then call the
 * service, so an invalid receipt throws before anything is sent. Return and the unsent-receipt
 * queries go straight to the service without that check.
 */
using MELDEVIO.CashApp.Logics.Models;
using MELDEVIO.CashApp.Logics.Models.JsonRpc.Response;
using MELDEVIO.CashApp.Logics.Services;
using MELDEVIO.CashApp.Logics.Services.Interfaces;

namespace MELDEVIO.CashApp.Logics.Managers
{
    /// <summary>
    /// Checks receipts before they go out, then hands them to MELDEVIOCheckService at the given RPC
    /// address.
    /// </summary>
    public class MELDEVIOCheckManager
    {
        /// <summary>
        /// This is always a MELDEVIOCheckService built in the constructor, and the class offers no
        /// way to supply another implementation.
        /// </summary>
        private readonly IOFDCheckService service;

        public MELDEVIOCheckManager(string rpcApiAddress)
        {
            service = new MELDEVIOCheckService(rpcApiAddress);
        }

        public UnsendCheckResponseModel GetFirstUnsendCheckInfo()
        {
            return service.GetFirstUnsendCheckInfo();
        }

        public UnsendCheckResponseModel GetFirstUnsendCheckInfoByNumber(int number)
        {
            return service.GetFirstUnsendCheckInfoByNumber(number);
        }

        public BaseResponseModel SendCheck(ReceiptDTO check)
        {
            ModelValid(check);

            return service.Send(check);
        }

        public BaseResponseModel SendAdvanceCheck(ReceiptDTO check)
        {
            ModelValid(check);

            return service.SendAdvanceReceipt(check);
        }

        public BaseResponseModel SendCreditCheck(ReceiptDTO check)
        {
            ModelValid(check);

            return service.SendCreditReceipt(check);
        }

        public BaseResponseModel ResendUnsent()
        {
            return service.ResendUnsent();
        }

        public int GetUnsentCheckCount()
        {
            return service.GetUnsendCount();
        }
        /// <summary>
        /// Forwards the return receipt together with the original receipt's terminal ID, time,
        /// sequence and fiscal sign unchanged. ModelValid is not applied here.
        /// </summary>
        public BaseResponseModel ReturnCheck(ReceiptDTO check, string TerminalID, string DateTime, string ReceiptSeq, string FiscalSign)
        {
            return service.Return(check, TerminalID, DateTime, ReceiptSeq, FiscalSign);
        }

        /// <summary>
        /// Throws on the first broken rule and returns nothing otherwise. A null check or a null
        /// Items list fails with NullReferenceException rather than with one of these messages.
        /// </summary>
        private void ModelValid(ReceiptDTO check)
        {
            // The money and quantity checks reject only negative values. Zero passes, so a receipt
            // with ReceivedCard 0 and ReceivedCash 0 is accepted here.
            if (check.ReceivedCard < 0)
                throw new System.Exception("Свойство 'ReceivedCard(Cумма посредством пластиковой карты)' пусто");
            if (check.ReceivedCash < 0)
                throw new System.Exception("Свойство 'ReceivedCash(Cумма наличными)' пусто");  
            
            // Items are checked in order, and a throw inside the lambda leaves ForEach at once, so
            // only the first bad item is reported. An empty Items list passes.
            check.Items.ForEach(item =>
            {
                if (item.Price < 0) 
                    throw new System.Exception("Свойство 'Price(Cумма позиции без учета скидок)' пусто");                
                if (item.Discount < 0)
                    throw new System.Exception("Свойство 'Discount(Cкидка)' пусто");
                if (item.Other < 0)
                    throw new System.Exception("Свойство 'Other(Прочие (Оплата по страховки и др.))' пусто");
                if (item.Amount < 0)
                    throw new System.Exception("Свойство 'Amount(Количество товара)' пусто");
                // Text fields must be neither null nor empty. Values made only of whitespace pass.
                if (string.IsNullOrEmpty(item.Name))
                    throw new System.Exception("Свойство 'Name(Наименование товара)' пусто");
                if (item.VAT < 0)
                    throw new System.Exception("Свойство 'VAT(НДС сумма)' пусто");
                if (string.IsNullOrEmpty(item.SPIC))
                    throw new System.Exception("Свойство ИКПУ пусто");
                if (string.IsNullOrEmpty(item.PackageCode))
                    throw new System.Exception("Ед. измерения пусто");


            });

        }
    }
}
