namespace PaymeLibrary.ResponceModels
{
#if REPEAT
    /// <summary>
    /// Reply to a get call; has no Error field, so failures leave Result null.
    /// </summary>
    public class ReceiptsGetResponceModel
    {
        public ReceiptsGetModelResult Result { set; get; }
    }
#endif
    public class ReceiptsGetModelResult
    {
        public Payme.ReceiptModel.receipt receipt { set; get; }
    }
}
