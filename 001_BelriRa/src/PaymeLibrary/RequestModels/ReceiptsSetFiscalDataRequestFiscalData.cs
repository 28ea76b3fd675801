namespace PaymeLibrary.RequestModels
{
    /// <summary>
    /// Fiscal data sent for a receipt; status_code 0 means success and any other value an error.
    /// </summary>
    public class ReceiptsSetFiscalDataRequestFiscalData
    {

        /// <summary>
        /// Дата фискализации
        /// </summary>
        public string date { set; get; }
        /// <summary>
        /// Фискальный признак
        /// </summary>
        public string fiscal_sign { set; get; }
        /// <summary>
        /// Сообщение
        /// </summary>
        public string message { set; get; }
        /// <summary>
        /// Ссылка на фискальный чек или данные QR-кода
        /// </summary>
        public string qr_code_url { set; get; }
        /// <summary>
        /// Идентификатор чека в ОФД
        /// </summary>
        public int receipt_id { set; get; }
        /// <summary>
        /// Номер фискального модуля
        /// </summary>
        public string terminal_id { set; get; }
        /// <summary>
        /// Статус чека. 0 - успешно, остальное ошибка
        /// </summary>
        public int status_code { set; get; }
    }
}
