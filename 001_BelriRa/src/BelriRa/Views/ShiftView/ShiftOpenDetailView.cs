using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BelriRa.Views.ShiftView
{
    /// <summary>
    /// Modal dialog for opening a shift: the cash at opening and the note are written into the
    /// caller's model, which OpenShift then stores.
    /// </summary>
    public class ShiftOpenDetailView : XtraForm
    {
        private BindingSource shiftModelBindingSource;
        private LabelControl cashAmountLabel;
        private TextEdit cashAmountTextEdit;
        private LabelControl noteLabel;
        private MemoEdit noteMemoEdit;
        private SimpleButton okButton;
        private SimpleButton cancelButton;

        public ShiftOpenDetailView(ShiftModel model)
        {
            InitializeComponent();
            // This replaces the design-time type source, so the editors write into the caller's
            // object itself.
            shiftModelBindingSource.DataSource = model;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // EndEdit pushes pending edits into the model before the dialog closes; the Cancel
            // button closes without calling it.
            shiftModelBindingSource.EndEdit();
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            shiftModelBindingSource = new BindingSource();
            cashAmountLabel = new LabelControl();
            cashAmountTextEdit = new TextEdit();
            noteLabel = new LabelControl();
            noteMemoEdit = new MemoEdit();
            okButton = new SimpleButton();
            cancelButton = new SimpleButton();
            SuspendLayout();
            shiftModelBindingSource.DataSource = typeof(ShiftModel);
            cashAmountLabel.Location = new System.Drawing.Point(12, 15);
            cashAmountLabel.Text = "Сумма наличных";
            cashAmountTextEdit.DataBindings.Add(new Binding("EditValue", shiftModelBindingSource, "BeginAmountInCash", true));
            cashAmountTextEdit.Location = new System.Drawing.Point(154, 12);
            cashAmountTextEdit.Properties.Mask.EditMask = "f";
            cashAmountTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            cashAmountTextEdit.Size = new System.Drawing.Size(264, 26);
            noteLabel.Location = new System.Drawing.Point(12, 48);
            noteLabel.Text = "Текст смены";
            noteMemoEdit.DataBindings.Add(new Binding("EditValue", shiftModelBindingSource, "Note", true));
            noteMemoEdit.Location = new System.Drawing.Point(12, 70);
            noteMemoEdit.Size = new System.Drawing.Size(406, 100);
            okButton.Location = new System.Drawing.Point(174, 182);
            okButton.Size = new System.Drawing.Size(120, 26);
            okButton.Text = "OK";
            okButton.Click += okButton_Click;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(298, 182);
            cancelButton.Size = new System.Drawing.Size(120, 26);
            cancelButton.Text = "Отмена";
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(430, 220);
            Controls.AddRange(new Control[] { cashAmountLabel, cashAmountTextEdit, noteLabel, noteMemoEdit, okButton, cancelButton });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Открыть смену";
            ResumeLayout(false);
        }
    }
}
