/*
 * Wraps a single receipt under a receipt property, with no logic.
 */
namespace PaymeLibrary.ResponceModels
{
    public class ReceiptsPayResponceResult
    {
        public ReceiptsPayResponceReceipt receipt { get; set; }
    }
}
