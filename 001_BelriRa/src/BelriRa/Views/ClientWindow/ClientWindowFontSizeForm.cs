using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace BelriRa.Views.ClientWindow
{
    /// <summary>
    /// Font sizes of the customer display: its grid and its total amount. Changes apply at once to
    /// the display's own controls, which save them when the display closes.
    /// </summary>
    public class ClientWindowFontSizeForm : XtraForm
    {
        private readonly GridView _gridView;
        private readonly LabelControl _totalAmountLabel;
        private SpinEdit gridFontSizeSpinEdit;
        private SpinEdit totalFontSizeSpinEdit;

        public ClientWindowFontSizeForm(GridView gridView, LabelControl totalAmountLabel)
        {
            _gridView = gridView;
            _totalAmountLabel = totalAmountLabel;
            InitializeComponent();
            // The start values are set before the handlers are attached, so they don't rebuild
            // fonts on opening.
            gridFontSizeSpinEdit.Value = (decimal)gridView.Appearance.Row.Font.Size;
            totalFontSizeSpinEdit.Value = (decimal)totalAmountLabel.Font.Size;
            gridFontSizeSpinEdit.ValueChanged += (s, e) =>
            {
                // Only the family is kept. The row font's style is dropped, unlike the total
                // label's style below.
                var font = new Font(_gridView.Appearance.Row.Font.FontFamily, (float)gridFontSizeSpinEdit.Value);
                // Header and rows always share one size.
                _gridView.Appearance.HeaderPanel.Font = font;
                _gridView.Appearance.Row.Font = font;
            };
            totalFontSizeSpinEdit.ValueChanged += (s, e) =>
                _totalAmountLabel.Appearance.Font = new Font(_totalAmountLabel.Font.FontFamily, (float)totalFontSizeSpinEdit.Value, _totalAmountLabel.Font.Style);
        }

        /// <summary>
        /// The caption sits 3 px below its spin edit's top.
        /// </summary>
        private static Control Caption(string text, int top) => new LabelControl { Text = text, Location = new Point(12, top + 3) };

        /// <summary>
        /// Allowed sizes are 8–72 for the grid and 8–200 for the total.
        /// </summary>
        private void InitializeComponent()
        {
            gridFontSizeSpinEdit = new SpinEdit();
            totalFontSizeSpinEdit = new SpinEdit();
            SuspendLayout();
            gridFontSizeSpinEdit.Location = new Point(180, 12);
            gridFontSizeSpinEdit.Properties.MinValue = 8;
            gridFontSizeSpinEdit.Properties.MaxValue = 72;
            gridFontSizeSpinEdit.Size = new Size(100, 26);
            totalFontSizeSpinEdit.Location = new Point(180, 44);
            totalFontSizeSpinEdit.Properties.MinValue = 8;
            totalFontSizeSpinEdit.Properties.MaxValue = 200;
            totalFontSizeSpinEdit.Size = new Size(100, 26);
            ClientSize = new Size(292, 82);
            Controls.AddRange(new[] { Caption("Шрифт списка", 12), gridFontSizeSpinEdit, Caption("Шрифт суммы", 44), totalFontSizeSpinEdit });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Размер шрифта";
            ResumeLayout(false);
        }
    }
}
