using System;
using DevExpress.XtraEditors;

namespace BelriRa.Views.ShiftView
{
    /// <summary>
    /// Asks for the amount of cash taken out of the till (encashment).
    /// </summary>
    public class EncashmentAmountInputForm : XtraForm
    {
        private readonly CalcEdit amountCalcEdit;

        public EncashmentAmountInputForm()
        {
            Text = "Инкассация";
            amountCalcEdit = DialogLayout.Row(this, "Сумма инкассации", new CalcEdit());
            DialogLayout.Buttons(this, () =>
            {
                if (Amount <= 0)
                    throw new Exception("Введите сумму инкассации");
            });
        }

        public decimal Amount => amountCalcEdit.Value;
    }
}
