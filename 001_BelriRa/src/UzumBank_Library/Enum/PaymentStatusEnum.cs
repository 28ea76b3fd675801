namespace UzumBank_Library.Enum
{
    /// <summary>
    /// Статус платежа Uzum Bank в ответе API (Payment_status)
    /// </summary>
    public enum PaymentStatusEnum
    {
        /// <summary>Платёж принят и проводится</summary>
        PROCESSING
    }
}
