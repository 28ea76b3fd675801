using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BelriRa.Views.ProductLabel
{
    /// <summary>
    /// Asks for the marking code of one unit sold: of a whole package, or of the part of a
    /// package left over. Cancel adds the rest without a code.
    /// </summary>
    public class ProductLabelDetailViewForm : XtraForm
    {
        private LabelControl captionLabel;
        private TextEdit productLabelTextEdit;
        private SimpleButton okButton;
        private SimpleButton cancelButton;

        public ProductLabelDetailViewForm(bool wholePackage)
        {
            InitializeComponent();
            // Only the prompt differs between a whole package and a part of one.
            captionLabel.Text = wholePackage ? "Отсканируйте код маркировки упаковки" : "Отсканируйте код маркировки части упаковки";
        }

        /// <summary>
        /// Trimmed scan; the caller decides what an empty value means.
        /// </summary>
        public string ProductLabel => productLabelTextEdit.Text?.Trim();

        /// <summary>
        /// AcceptButton lets Enter close with OK; Escape triggers the skip button.
        /// </summary>
        private void InitializeComponent()
        {
            captionLabel = new LabelControl();
            productLabelTextEdit = new TextEdit();
            okButton = new SimpleButton();
            cancelButton = new SimpleButton();
            SuspendLayout();
            captionLabel.Location = new System.Drawing.Point(12, 12);
            productLabelTextEdit.Location = new System.Drawing.Point(12, 36);
            productLabelTextEdit.Size = new System.Drawing.Size(456, 26);
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new System.Drawing.Point(224, 72);
            okButton.Size = new System.Drawing.Size(120, 26);
            okButton.Text = "OK";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(348, 72);
            cancelButton.Size = new System.Drawing.Size(120, 26);
            cancelButton.Text = "Пропустить";
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(480, 110);
            Controls.AddRange(new Control[] { captionLabel, productLabelTextEdit, okButton, cancelButton });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Маркировка";
            ResumeLayout(false);
        }
    }
}
