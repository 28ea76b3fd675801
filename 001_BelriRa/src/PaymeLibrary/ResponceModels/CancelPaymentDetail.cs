namespace PaymeLibrary.ResponceModels
{
    /// <summary>
    /// Detail fields are loosely typed objects, so their JSON shape is not checked when reading.
    /// </summary>
    public class CancelPaymentDetail
    {
        /// <summary>
        /// Размер скидки
        /// </summary>
        public object discount { set; get; }
        /// <summary>
        /// Размер надбавки
        /// </summary>
        public object shipping { set; get; }
        /// <summary>
        /// Тип чека
        /// </summary>
        public int receipt_type { set; get; }
        /// <summary>
        /// Список товаров/услуг
        /// </summary>
        public object items { set; get; }
    }
}
