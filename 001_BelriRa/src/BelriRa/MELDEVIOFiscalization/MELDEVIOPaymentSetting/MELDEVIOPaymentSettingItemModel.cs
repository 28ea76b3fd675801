/*
 * Holds one payment-type mapping: a database payment type's id and name, paired with its fiscal
 * payment category.
 */
namespace BelriRa.MELDEVIOFiscalization.MELDEVIOPaymentSetting
{
    public class MELDEVIOPaymentSettingItemModel
    {
        public int PaymentTypeId { get; set; }
        public MELDEVIOPaymentType MELDEVIOPaymentType { get; set; }
        public string PaymentTypeName { get; set; }
    }
}
