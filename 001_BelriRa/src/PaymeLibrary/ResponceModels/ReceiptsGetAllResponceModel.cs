using System.Collections.Generic;

namespace PaymeLibrary.ResponceModels
{
    /// <summary>
    /// Reply to a list call; receipts may be null when Error is set.
    /// </summary>
    public class ReceiptsGetAllResponceModel
    {
        public ReceiptsGetAllModelResult Result { set; get; }
        public Error Error { get; set; }
    }
    public class ReceiptsGetAllModelResult
    {
        public List<Payme.ReceiptModel.receipt> receipts { set; get; }
    }
}
