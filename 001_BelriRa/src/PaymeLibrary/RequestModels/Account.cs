namespace PaymeLibrary.RequestModels
{
    /// <summary>
    /// Order account; holds a single order id.
    /// </summary>
    public class Account
    {
        /// <summary>
        /// Номер заказа
        /// </summary>
        public string order_id { set; get; }
    }
}
