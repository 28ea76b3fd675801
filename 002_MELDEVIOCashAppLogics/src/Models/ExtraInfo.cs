/*
 * Optional customer and payment details attached to a Receipt or a refund receipt. ToReceipt
 * assigns the DTO's ExtraInfo to Receipt unchanged.
 */
namespace MELDEVIO.CashApp.Logics.Models
{
    public class ExtraInfo
    {        
        public string TIN { get; set; }
        public string PINFL { get; set; }
        public string PhoneNumber { get; set; }
        public string CarNumber { get; set; }
        public string QRPaymentID { get; set; }
        public int QRPaymentProvider { get; set; }
        public int CardType { get; set; }
        public string CardNumber { get; set; }
        public string PPTID { get; set; }
    }
}
