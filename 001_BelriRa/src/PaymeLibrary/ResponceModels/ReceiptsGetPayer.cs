/*
 * Holds the payer nested in a merchant, carrying only a phone string.
 */
namespace PaymeLibrary.ResponceModels
{
    public class ReceiptsGetPayer
    {
        public string phone { get; set; }
    }
}
