/*
 * Contract each online payment provider fulfils: pay an amount, cancel by payment id, send a QR
 * code.
 */
namespace BelriRa.OnlinePayment
{
    public interface IOnlinePayment
    {
        OnlinePaymentResul Payment(decimal cashAmount, decimal cardAmount);
        string Cancel(string paymentId);
        string SendQrCode(string paymentId, string qrCodeURL, string receipSequence);
    }
}
