/*
 * Describes the merchant of a receipt result, with its terminal identifiers held in epos.
 */
namespace PaymeLibrary.ResponceModels
{
    public class ReceiptsGetAllMerchant
    {
        public string _id { get; set; }
        public string name { get; set; }
        public string organization { get; set; }
        public string address { get; set; }
        public string business_id { get; set; }
        public ReceiptsGetAllEpos epos { get; set; }
        /// <summary>
        /// Object-typed date, logo and terms accept any value shape, so callers must inspect or
        /// cast them.
        /// </summary>
        public object date { get; set; }
        public object logo { get; set; }
        public ReceiptsGetAllType type { get; set; }
        public object terms { get; set; }
    }
}
