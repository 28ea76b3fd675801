/*
 * Cancel request body and its params. The constructor sets id to 123 and takes method from a
 * static helper call; ReceiptsCancel then always replaces id. The receipt id inside params is
 * marked Required.
 */
using System.ComponentModel.DataAnnotations;

namespace PaymeLibrary.RequestModels
{
    public class ReceiptsCancelRequestModel
    {
        public ReceiptsCancelRequestModel()
        {
            this.id = 123;
            this.method = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(22000);
        }

        [Required]
        public int id { get; set; }
        public string method { get; set; }
        public ReceiptsCancelParamsModel @params { get; set; }

    }

    public class ReceiptsCancelParamsModel
    {
        [Required]
        public string id { get; set; }
    }
}
