using DevExpress.XtraEditors;
using System;

namespace BelriRa.Views.DMED
{
    /// <summary>
    /// У товара нет кода маркировки и кода товара UzPharmInfo: выдачу по рецепту проверяет
    /// CheckIssueAction, OK закрывает окно только после успешной проверки
    /// </summary>
    public class DMEDPrescriptionGTINandMarkingDetailView : XtraForm
    {
        public Action CheckIssueAction { get; set; }

        public DMEDPrescriptionGTINandMarkingDetailView()
        {
            Text = "Проверка выдачи по рецепту";
            DialogLayout.Row(this, "У товара нет кода маркировки и GTIN.", new LabelControl { Text = "Проверить выдачу по рецепту в ДМЕД?" });
            DialogLayout.Buttons(this, () => CheckIssueAction?.Invoke());
        }
    }
}
