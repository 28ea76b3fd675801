namespace PaymeLibrary.RequestModels
{
    /// <summary>
    /// Request-side item with a required vat_percent; ReceiptsCreate uses ReceiptsCreateDetailItem
    /// instead.
    /// </summary>
    public class Item
    {
        /// <summary>
        /// Название товара/услуги
        /// </summary>
        public string title { set; get; }

        /// <summary>
        /// Количество товара/услуги
        /// </summary>
        public long count { set; get; }

        /// <summary>
        /// Цена за единицу товара/услуги
        /// </summary>
        public long price { set; get; }

        /// <summary>
        /// Код классификации товаров и услуг (ИКПУ)
        /// </summary>
        public string code { set; get; }

        /// <summary>
        /// Массив информаций об оборотах, сгруппированных по идентификаторам оборотов (УПД) и ИКПУ
        /// </summary>
        public Package[] package { set; get; }

        /// <summary>
        /// Ставка НДС
        /// </summary>
        public long vat_percent { set; get; }
    }
}
