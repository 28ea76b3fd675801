namespace PaymeLibrary.ResponceModels
{
#if REPEAT
    /// <summary>
    /// Reply to a cancel call; either Result or Error is expected to be set.
    /// </summary>
    public class ReceiptsCancelResponceModel
    {
        public ReceiptsCancelModelResult Result { set; get; }
        public Error Error { get; set; }
    }
#endif
    public class ReceiptsCancelModelResult
    {
        public Payme.ReceiptModel.receipt receipt { set; get; }
    }
}
