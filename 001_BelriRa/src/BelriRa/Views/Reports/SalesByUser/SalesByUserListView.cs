/*
 * Shows a per-cashier sales report form. The view model made in the constructor becomes the root
 * binding source, so the date editors, cashier lookup and grid bind to its Filter, Users and
 * Items. Showing the form loads the users, the load button loads the items, and the Excel button
 * exports the grid. Exceptions in these handlers are written to a file and not rethrown.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using LanvoLix.Models.Documents;
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using System.Drawing;
using NordaRo.Helpers;

namespace BelriRa.Views.Reports.SalesByUser
{
    public partial class SalesByUserListView : BaseForm
    {
        private SalesByUserViewModel viewModel;

        public SalesByUserListView() : base()
        {
            InitializeComponent();
            viewModel = new SalesByUserViewModel(this);
            // The other binding sources take their data from this one, so the controls bind to
            // this view-model instance only after this assignment.
            bindingSource.DataSource = viewModel;
        }

        private void faq_Click(object sender, EventArgs e)
        {
            try
            {
                // Pushes pending binding edits to the view model before the items load.
                bindingSource.EndEdit();
                LoadData(viewModel.LoadItems);
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
                return;
            }
        }

        private void SalesByUserListView_Shown(object sender, EventArgs e)
        {
            try
            {
                LoadData(viewModel.LoadUsers);
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
                return;
            }
        }

        private void gridView1_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Negative handles are not data rows, so they have no item to read.
            if (e.RowHandle < 0)
                return;

            var record = (SaleByUserItem)gridView1.GetRow(e.RowHandle);

            if(record == null)
            {
                return;
            }

            // Highlights returns with a pink background.
            if(record.SaleType == SaleType.ReturnFromCustomer)
            {
                e.Appearance.BackColor = Color.Pink;
            }
        }

        private void printExcelButton_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "Excel files (.xlsx)|*.xlsx";
                // The file name joins the two date editors' display text, so an empty date leaves
                // its part blank.
                dlg.FileName = "Продажа по кассирам" + edFromDate.Text + " - " + edToDate.Text;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    grid.ExportToXlsx(dlg.FileName);
                }
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
                return;
            }
        }
    }
}
