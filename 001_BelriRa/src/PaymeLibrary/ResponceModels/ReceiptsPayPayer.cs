/*
 * Holds the payer's phone string, nested under a receipt's payer property.
 */
namespace PaymeLibrary.ResponceModels
{
    public class ReceiptsPayPayer
    {
        public string phone { get; set; }
    }
}
