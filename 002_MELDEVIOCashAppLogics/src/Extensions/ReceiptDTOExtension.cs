using MELDEVIO.CashApp.Logics.Models;

namespace MELDEVIO.CashApp.Logics.Extensions
{
    internal static class ReceiptDTOExtension
    {
        /// <summary>
        /// ReceiptDTO extension. Converts to Receipt
        /// </summary>
        internal static Receipt ToReceipt(this ReceiptDTO receiptDto)
        {
            // Location is not set here and stays null. A fraction below one hundredth is
            // truncated, so cash of 10.999 becomes 1099.
            return new Receipt()
            {
                Time = receiptDto.Time.ToFormattableString(),
                ReceivedCash = (long)(receiptDto.ReceivedCash * 100),
                ReceivedCard = (long)(receiptDto.ReceivedCard * 100),
                Items = receiptDto.Items.ToDocumentCheckItem(),
                ExtraInfo = receiptDto.ExtraInfo
            };
        }
    }
}
