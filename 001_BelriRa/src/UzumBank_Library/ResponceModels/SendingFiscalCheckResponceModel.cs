/*
 * Fiscal check reply that carries only payment id and status strings.
 */
namespace UzumBank_Library.ResponceModels
{
    public class SendingFiscalCheckResponceModel: BaseResponce
    {
        public string Payment_id { get; set; }
        public string Payment_status { get; set; }

    }
}
