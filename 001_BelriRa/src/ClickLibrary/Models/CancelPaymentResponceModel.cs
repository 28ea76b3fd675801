namespace ClickLibrary.Models
{
    /// <summary>
    /// Ответ на отмену платежа
    /// </summary>
    public class CancelPaymentResponceModel : BaseResponce
    {

        /// <summary>
        ///  Id отменой транзакции
        /// </summary>
        public long? payment_id { get; set; }
    }

}
