namespace PaymeLibrary.RequestModels
{
    /// <summary>
    /// Only the receipt id is sent.
    /// </summary>
    public class ReceiptsCancelParamsModel
    {
        /// <summary>
        /// Идентификатор чека
        /// </summary>
        public string id { set; get; }

    }
}
