namespace ClickLibrary.Models
{
    /// <summary>
    /// Ответ на запрос получения ссылки фискальных данных
    /// </summary>
    public class FiscalDataLink
    {
        /// <summary>
        ///  Id транзакции
        /// </summary>
        public long paymentId { get; set; }


        /// <summary>
        ///  Ссылка с qr кодом
        /// </summary>
        public string qrCodeURL { get; set; }
    }

}
