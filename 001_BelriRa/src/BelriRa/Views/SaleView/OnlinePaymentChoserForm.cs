using BelriRa.OnlinePayment;
using DevExpress.XtraEditors;
using LanvoLix.Models.Settings;
using System.Linq;

namespace BelriRa.Views.SaleView
{
    /// <summary>
    /// Выбор системы онлайн-оплаты (те, для которых есть менеджер в OnlinePaymentFactory)
    /// </summary>
    public class OnlinePaymentChoserForm : XtraForm
    {
        /// <summary>
        /// The cast holds because every item's value is a PaymentTypeEnum and Click is preselected.
        /// </summary>
        public PaymentTypeEnum PaymentType => (PaymentTypeEnum)types.EditValue;
        private readonly RadioGroup types;

        public OnlinePaymentChoserForm()
        {
            Text = "Онлайн оплата";
            types = DialogLayout.Row(this, "Система оплаты", new RadioGroup { Height = 110 });
            // Only these four systems are offered. A new enum member appears here only if it is
            // added to this list.
            foreach (var t in new[] { PaymentTypeEnum.Click, PaymentTypeEnum.Payme, PaymentTypeEnum.Uzum, PaymentTypeEnum.Xazna })
                types.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(t, t.ToDescription()));
            types.EditValue = PaymentTypeEnum.Click;
            DialogLayout.Buttons(this, null);
        }
    }
}
