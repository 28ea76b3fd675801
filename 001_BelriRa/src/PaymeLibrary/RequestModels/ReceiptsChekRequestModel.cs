/*
 * ReceiptsChek request body and its params. The constructor sets id to 123 and takes method from a
 * static helper call; ReceiptsChek always overwrites id with the caller's requestId or a random
 * one. The params id is marked Required.
 */
using System.ComponentModel.DataAnnotations;

namespace PaymeLibrary.RequestModels
{
    public class ReceiptsChekRequestModel
    {
        public ReceiptsChekRequestModel()
        {
            this.id = 123;
            this.method = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(22034);
        }

        [Required]
        public int id { get; set; }
        public string method { get; set; }
        public ReceiptsChekParamsModel @params { get; set; }
    }

    public class ReceiptsChekParamsModel
    {
        [Required]
        public string id { get; set; }
    }
}
