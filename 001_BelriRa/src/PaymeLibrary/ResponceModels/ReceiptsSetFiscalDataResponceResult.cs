namespace PaymeLibrary.ResponceModels
{
#if REPEAT
    /// <summary>
    /// Reply to a fiscal-data call; note the lower-case result property name.
    /// </summary>
    public class ReceiptsSetFiscalDataResponceModel
    {
        public ReceiptsSetFiscalDataResponceResult result { set; get; }
        public Error Error { get; set; }
    }
#endif
    public class ReceiptsSetFiscalDataResponceResult
    {
        public bool success { set; get; }
    }
}
