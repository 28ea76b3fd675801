/*
 * Holds a card's number and expiry as plain strings, without parsing or checks.
 */
namespace PaymeLibrary.ResponceModels
{
    public class ReceiptsGetAllCard
    {
        public string number { get; set; }
        public string expire { get; set; }
    }
}
