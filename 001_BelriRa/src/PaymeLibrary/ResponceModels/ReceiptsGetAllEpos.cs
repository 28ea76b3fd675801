/*
 * Holds merchant and terminal identifier strings; each merchant record points to one through epos.
 */
namespace PaymeLibrary.ResponceModels
{
    public class ReceiptsGetAllEpos
    {
        public string merchantId { get; set; }
        public string terminalId { get; set; }
    }
}
