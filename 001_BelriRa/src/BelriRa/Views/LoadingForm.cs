using DevExpress.XtraEditors;
using System.Drawing;
using System.Windows.Forms;

namespace BelriRa.Views
{
    /// <summary>
    /// Окно ожидания, которое BaseForm показывает, пока форма загружает данные
    /// </summary>
    public class LoadingForm : XtraForm
    {
        public LoadingForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            // With no control box the window can't be closed from the title bar, only from code.
            ControlBox = false;
            Size = new Size(260, 90);
            Controls.Add(new LabelControl { Text = "Загрузка...", Location = new Point(20, 14), AutoSize = true });
            // A marquee shows activity without a progress value.
            Controls.Add(new MarqueeProgressBarControl { Location = new Point(20, 40), Size = new Size(210, 18) });
        }
    }
}
