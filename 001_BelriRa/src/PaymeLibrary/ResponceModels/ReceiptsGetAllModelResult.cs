using System.Collections.Generic;

namespace PaymeLibrary.ResponceModels
{
#if REPEAT
    /// <summary>
    /// Reply to a list call; receipts may be null when Error is set.
    /// </summary>
    public class ReceiptsGetAllResponceModel
    {
        public ReceiptsGetAllModelResult Result { set; get; }
        public Error Error { get; set; }
    }
#endif
    public class ReceiptsGetAllModelResult
    {
        public List<Payme.ReceiptModel.receipt> receipts { set; get; }
    }
}
