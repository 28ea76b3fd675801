using System.Collections.Generic;

namespace PaymeLibrary.RequestModels
{
    /// <summary>
    /// Item for creating a receipt; PACKAGE serializes with upper-case name, and vat_percent null
    /// means no VAT applies.
    /// </summary>
    public class ReceiptsCreateDetailItem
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
        public List<Package> PACKAGE { set; get; }
        /// <summary>
        /// Ставка НДС (если указать null, то НДС не применяется)
        /// </summary>
        public long? vat_percent { set; get; }
    }
}
