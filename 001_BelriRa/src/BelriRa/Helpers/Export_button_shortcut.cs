using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;

namespace BelriRa
{
    /// <summary>
    /// Ctrl+E on the grid saves its rows to an Excel file the user picks, named after fileName by
    /// default.
    /// </summary>
    internal class Export_button_shortcut
    {
        public Export_button_shortcut(GridView view, string fileName)
        {
            view.KeyDown += (sender, e) =>
            {
                if (!e.Control || e.KeyCode != Keys.E)
                    return;
                using (var dlg = new SaveFileDialog { Filter = "Excel files (.xlsx)|*.xlsx", FileName = fileName })
                {
                    if (dlg.ShowDialog() == DialogResult.OK)
                        view.ExportToXlsx(dlg.FileName);
                }
            };
        }
    }
}
