using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BelriRa.Views.ShiftView
{
    /// <summary>
    /// Asks for the amount of cash taken out of the till (encashment).
    /// </summary>
    public class EncashmentAmountInputForm : XtraForm
    {
        private LabelControl amountLabel;
        private CalcEdit amountCalcEdit;
        private SimpleButton okButton;
        private SimpleButton cancelButton;

        public EncashmentAmountInputForm()
        {
            InitializeComponent();
        }

        public decimal Amount => amountCalcEdit.Value;

        private void okButton_Click(object sender, EventArgs e)
        {
            if (Amount <= 0)
            {
                XtraMessageBox.Show("Введите сумму инкассации");
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            amountLabel = new LabelControl();
            amountCalcEdit = new CalcEdit();
            okButton = new SimpleButton();
            cancelButton = new SimpleButton();
            SuspendLayout();
            amountLabel.Location = new System.Drawing.Point(12, 15);
            amountLabel.Text = "Сумма инкассации";
            amountCalcEdit.Location = new System.Drawing.Point(154, 12);
            amountCalcEdit.Size = new System.Drawing.Size(200, 26);
            okButton.Location = new System.Drawing.Point(110, 52);
            okButton.Size = new System.Drawing.Size(120, 26);
            okButton.Text = "OK";
            okButton.Click += okButton_Click;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(234, 52);
            cancelButton.Size = new System.Drawing.Size(120, 26);
            cancelButton.Text = "Отмена";
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(366, 90);
            Controls.AddRange(new Control[] { amountLabel, amountCalcEdit, okButton, cancelButton });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Инкассация";
            ResumeLayout(false);
        }
    }
}
