namespace PaymeLibrary.ResponceModels
{
#if REPEAT
    /// <summary>
    /// Reply to a check call; carries only the state string and no error.
    /// </summary>
    public class ReceiptsChekResponceModel
    {
        public ReceiptsChekResponceModelResult Result { set; get; }
    }
#endif
    public class ReceiptsChekResponceModelResult
    {
        public string state { set; get; }
    }
}
