/*
 * Wraps a single receipt as the result holding a ReceiptsGetReceipt.
 */
namespace PaymeLibrary.ResponceModels
{
    public class ReceiptsGetResult
    {
        public ReceiptsGetReceipt receipt { get; set; }
    }
}
