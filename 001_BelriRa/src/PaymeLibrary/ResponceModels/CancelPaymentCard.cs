namespace PaymeLibrary.ResponceModels
{
    /// <summary>
    /// Card number and expiry as strings.
    /// </summary>
    public class CancelPaymentCard
    {
        /// <summary>
        /// Номер карты
        /// </summary>
        public string number { set; get; }
        /// <summary>
        /// Дата истечения
        /// </summary>
        public string expire { set; get; }
    }
}
