using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BelriRa.Views.VirtualPOS
{
    /// <summary>
    /// Checks the MXIK codes of the products in stock against the product register; products
    /// without a valid code get the default code entered here.
    /// </summary>
    public class MxikSycerForm : XtraForm
    {
        private readonly MxikSycerViewModel _viewModel;
        private LabelControl defaultMxikLabel;
        private TextEdit defaultMxikTextEdit;
        private SimpleButton checkButton;
        private LabelControl resultLabel;

        public MxikSycerForm()
        {
            InitializeComponent();
            _viewModel = new MxikSycerViewModel(this);
            ShowResult();
        }

        private void ShowResult()
        {
            resultLabel.Text = $"Последняя проверка: {_viewModel.LastCheckDate?.ToString("dd.MM.yyyy HH:mm") ?? "нет"}\r\n" +
                $"Проверено: {_viewModel.CheckCounter}, обновлено: {_viewModel.UpdatedCount}";
        }

        private async void checkButton_Click(object sender, EventArgs e)
        {
            // The button is disabled while the check runs so it cannot start twice; it is enabled
            // again after success or failure.
            checkButton.Enabled = false;
            try
            {
                // The text is read on the UI thread before Task.Run, since the worker must not
                // touch controls.
                var mxik = defaultMxikTextEdit.Text.Trim();
                await Task.Run(() => _viewModel.Check(mxik));
            }
            catch (Exception ex)
            {
                // A failure only shows its message; the result label is refreshed either way.
                XtraMessageBox.Show(ex.Message);
            }
            checkButton.Enabled = true;
            ShowResult();
        }

        private void InitializeComponent()
        {
            defaultMxikLabel = new LabelControl();
            defaultMxikTextEdit = new TextEdit();
            checkButton = new SimpleButton();
            resultLabel = new LabelControl();
            SuspendLayout();
            defaultMxikLabel.Location = new System.Drawing.Point(12, 15);
            defaultMxikLabel.Text = "МХИК по умолчанию";
            defaultMxikTextEdit.Location = new System.Drawing.Point(160, 12);
            defaultMxikTextEdit.Size = new System.Drawing.Size(200, 26);
            checkButton.Location = new System.Drawing.Point(368, 12);
            checkButton.Size = new System.Drawing.Size(120, 26);
            checkButton.Text = "Проверить";
            checkButton.Click += checkButton_Click;
            resultLabel.Location = new System.Drawing.Point(12, 50);
            ClientSize = new System.Drawing.Size(500, 100);
            Controls.AddRange(new Control[] { defaultMxikLabel, defaultMxikTextEdit, checkButton, resultLabel });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Проверка МХИК";
            ResumeLayout(false);
        }
    }
}
