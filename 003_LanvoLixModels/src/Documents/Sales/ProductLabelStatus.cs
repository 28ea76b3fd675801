namespace LanvoLix.Models.Documents.Sales
{
    /// <summary>
    /// Numbers are explicit, with gaps at 5 and from 8 to 11. Keep each member's number, because
    /// stored values depend on the number, not on position.
    /// </summary>
    public enum ProductLabelStatus
    {
        /// <summary>
        /// Эмитирован
        /// </summary>
        [System.ComponentModel.Description("Эмитирован")]
        EMITTED = 0,
        /// <summary>
        /// Нанесён
        /// </summary>
        [System.ComponentModel.Description("Нанесён")]
        APPLIED = 1, 
        /// <summary>
        /// Введен в оборот
        /// </summary>
        [System.ComponentModel.Description("Введен в оборот")]
        INTRODUCED = 2,
        /// <summary>
        /// Утилизирован
        /// </summary>
        [System.ComponentModel.Description("Утилизирован")]
        WRITTEN_OFF = 3,
        /// <summary>
        /// Выведен из оборота
        /// </summary>        
        [System.ComponentModel.Description("Выведен из оборота")]
        WITHDRAWN = 4,
        /// <summary>
        /// Возвращён в оборот
        /// </summary>
        [System.ComponentModel.Description("Возвращён в оборот ")]
        INTRODUCED_RETURNED = 6,
        /// <summary>
        /// Дезагрегирован
        /// </summary>
        [System.ComponentModel.Description("Дезагрегирован")]
        DISAGGREGATED = 7,
        /// <summary>
        /// Нанесён, не оплачен
        /// </summary>
        [System.ComponentModel.Description("Нанесён, не оплачен")]
        APPLIED_NOT_PAID = 12
    }
}
