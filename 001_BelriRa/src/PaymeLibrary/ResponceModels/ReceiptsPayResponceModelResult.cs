namespace PaymeLibrary.ResponceModels
{
#if REPEAT
    /// <summary>
    /// Reply to a pay call; callers must check Error themselves because nothing is thrown.
    /// </summary>
    public class ReceiptsPayResponceModel
    {
        public ReceiptsPayResponceModelResult Result { set; get; }
        public Error Error { set; get; }
    }
#endif
    public class ReceiptsPayResponceModelResult
    {
        public Payme.ReceiptModel.receipt receipt { set; get; }
    }
}
