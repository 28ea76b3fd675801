namespace PaymeLibrary.RequestModels
{
    /// <summary>
    /// Both id and token are required for payment.
    /// </summary>
    public class ReceiptsPayParams
    {
        /// <summary>
        /// Идентификатор чека
        /// </summary>
        public string id { set; get; }
        /// <summary>
        /// Токен карты
        /// </summary>
        public string token { set; get; }
    }
}
