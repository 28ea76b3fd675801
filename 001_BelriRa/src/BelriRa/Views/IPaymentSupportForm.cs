/*
 * Actions a sale form exposes to payment logic: paying by cash or card, adding batch items by id,
 * and opening label or DMED entry forms.
 */
using LanvoLix.Models.Settings;

namespace BelriRa.Views
{
    public interface IPaymentSupportForm
    {
        void PaymentByCash();

        void PayByCard(PaymentTypeEnum paymentType);

        void AddItem(System.Guid batchId);
        void AddItemAllQuantity(System.Guid batchId);
        void AddOneQuantity(System.Guid batchId, string productLabel);

        void ShowProductLabelEntryForm();

        void ShowDMEDReceiptInputForm();
    }
}
