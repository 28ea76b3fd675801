namespace PaymeLibrary.RequestModels
{
    /// <summary>
    /// Amount is a long in tiyin; ReceiptsCreate always sends order_id as the fixed text
    /// "order_id".
    /// </summary>
    public class ReceiptsCreateParamsModel
    {
        /// <summary>
        /// Счет заказа
        /// </summary>
        public Account account { set; get; }

        /// <summary>
        /// Сумма, в тийинах
        /// </summary>
        public long amount { set; get; }

        /// <summary>
        /// Данные для фискализации
        /// </summary>
        public ReceiptsCreateDetail detail { set; get; }
    }
}
