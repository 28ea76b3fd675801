using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BelriRa.Views
{
    /// <summary>
    /// The wait form BaseForm shows over a form while it loads its data.
    /// </summary>
    public class LoadingForm : XtraForm
    {
        public LoadingForm()
        {
            var label = new LabelControl { Text = "Загрузка...", Location = new System.Drawing.Point(20, 16) };
            var progress = new MarqueeProgressBarControl { Location = new System.Drawing.Point(20, 40), Size = new System.Drawing.Size(220, 18) };
            ClientSize = new System.Drawing.Size(260, 76);
            Controls.AddRange(new Control[] { label, progress });
            FormBorderStyle = FormBorderStyle.None;
        }
    }
}
