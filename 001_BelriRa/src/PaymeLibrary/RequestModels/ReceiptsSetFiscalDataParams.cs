/*
 * Params of a receipts.set_fiscal_data call: the receipt id plus a fiscal_data block with status,
 * terminal, date, sign and QR fields. ReceiptsSetFiscalData fills every member and sends 0 when no
 * status_code is given.
 */
namespace PaymeLibrary.RequestModels
{
    using System.ComponentModel.DataAnnotations;

    public class ReceiptsSetFiscalDataRequestFiscalData
    {
        public int status_code { get; set; }
        public string message { get; set; }
        public string terminal_id { get; set; }
        [Required]
        public int receipt_id { get; set; }
        public string date { get; set; }
        public string fiscal_sign { get; set; }
        [Required]
        public string qr_code_url { get; set; }
    }

    public class ReceiptsSetFiscalDataParams
    {
        [Required]
        public string id { get; set; }
        public ReceiptsSetFiscalDataRequestFiscalData fiscal_data { get; set; }
    }
}
