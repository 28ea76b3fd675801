/*
 * Defines a product line model checked through DataAnnotations: attributes cap string lengths and
 * the label count, and the explicit IValidatableObject.Validate adds a per-label length check.
 * CommissionInfo holds two short identifiers, and SendingFiscalCheckRequestModel carries a service
 * id, payment id and QR code string.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ClickLibrary.Models {
    public class Product : IValidatableObject {

        /// <summary>
        /// Required rejects null, empty and, by default, whitespace-only names, and StringLength
        /// allows up to 63 characters.
        /// </summary>
        [StringLength(63)]
        [Required]
        public string Name { get; set; }

        [StringLength(13)]
        public string Barcode { get; set; }

        /// <summary>
        /// Validate checks each label string and MaxLength the array count: up to 300
        /// labels of at most 21 characters each.
        /// </summary>
        [MaxLength(300)]
        public string[] Labels { get; set; }

        [Required]
        [StringLength(17)]
        public string SPIC { get; set; }

        /// <summary>
        /// Required cannot fail on a non-nullable long, so a value of 0 passes this check.
        /// </summary>
        [Required]
        public long Units { get; set; }

        [StringLength(20)]
        public string PackageCode { get; set; }
        public long GoodPrice { get; set; }

        [Required]
        public long Price { get; set; }

        [Required]
        public long Amount { get; set; }

        [Required]
        public long VAT { get; set; }

        [Required]
        public byte VATPercent { get; set; }

        public long Discount { get; set; }

        public long Other { get; set; }

        /// <summary>
        /// Required only rejects a null CommissionInfo; Validator does not descend into it to check
        /// TIN or PINFL lengths unless that is invoked separately.
        /// </summary>
        [Required]
        public CommissionInfo CommissionInfo { get; set; }

        /// <summary>
        /// Validator calls this only after the property attributes pass; a null Labels array yields
        /// no error.
        /// </summary>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext) {
            if (Labels == null) yield break;
            foreach (var label in Labels) {
                // Null entries are skipped, so ["abc", null] passes, while a 22-character label
                // fails.
                if (label != null && label.Length > 21) {
                    yield return new ValidationResult("Each label must be at most 21 characters.", new[] { nameof(Labels) });
                    // Stopping here means at most one label error is reported, whatever the number
                    // of long labels.
                    yield break;
                }
            }
        }
    }

    public class CommissionInfo {

        [StringLength(9)]
        public string TIN { get; set; }

        [StringLength(14)]
        public string PINFL { get; set; }
    }

    public class SendingFiscalCheckRequestModel {
        public int service_id { get; set; }
        public long payment_id { get; set; }
        public string qrcode { get; set; }
    }
}
