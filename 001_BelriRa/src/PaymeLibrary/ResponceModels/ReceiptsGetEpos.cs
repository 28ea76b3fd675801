/*
 * Same two terminal identifier strings as ReceiptsGetAllEpos, but kept as a separate type.
 */
namespace PaymeLibrary.ResponceModels
{
    public class ReceiptsGetEpos
    {
        public string merchantId { get; set; }
        public string terminalId { get; set; }
    }
}
