using DevExpress.XtraEditors;
using System.Drawing;
using System.Windows.Forms;

namespace BelriRa.Views
{
    /// <summary>
    /// Окно ожидания, которое BaseForm показывает, пока форма загружается
    /// </summary>
    public class LoadingForm : XtraForm
    {
        public LoadingForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ClientSize = new Size(220, 60);
            Controls.Add(new LabelControl { Text = "Загрузка...", AutoSize = false, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }
    }
}
