/*
 * Describes a payment payload with its list of Product items, each of which can carry a
 * CommissionInfo. Data-annotation attributes mark the required fields and the maximum string
 * lengths.
 */
using System.Collections.Generic;

namespace UzumBank_Library.RequestModels
{
    public class FiscalizationOnUzumBankRequestModel
    {
        [System.ComponentModel.DataAnnotations.Required]
        public string payment_id { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public string dateTime { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public long amount { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public string phoneNumber { get; set; }
        public int receiptType { get; set; }
        public int serviceType { get; set; }
        public bool isTest { get; set; }
        public bool isRefund { get; set; }
        public List<Product> items { get; set; }

        /// <summary>
        /// The constructor sets serviceType to 2, so every new instance starts with that value
        /// until a caller overwrites it. receiptType keeps its default of 0.
        /// </summary>
        public FiscalizationOnUzumBankRequestModel()
        {
            serviceType = 2;
        }
    }
    public class Product
    {
        public string productName { get; set; }
        public int price { get; set; }
        public int count { get; set; }
        /// <summary>
        /// StringLength(17) only fails validation when spic is longer than 17 characters; it does
        /// not truncate the value.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(17)]
        public string spic { get; set; }
        public int units { get; set; }
        public string packageCode { get; set; }
        public byte vatPercent { get; set; }
        public CommissionInfo commissionInfo { get; set; }

    }
    /// <summary>
    /// The lengths of 9 and 14 on tin and pinfl are upper limits, checked only when the model is
    /// validated.
    /// </summary>
    public class CommissionInfo
    {
        [System.ComponentModel.DataAnnotations.StringLength(9)]
        public string tin { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(14)]
        public string pinfl { get; set; }
    }
}
