using DevExpress.XtraEditors;
using LanvoLix;
using System;
using System.Linq;

namespace BelriRa.Views.SaleView
{
    /// <summary>
    /// Выбор филиала для перемещения (кроме текущего); по OK вызывает onSelect(id, название)
    /// </summary>
    public class SelectBranchForm : XtraForm
    {
        public SelectBranchForm(Action<Guid, string> onSelect)
        {
            Text = "Выберите филиал";
            var branch = DialogLayout.Row(this, "Филиал", new LookUpEdit());
            // The current branch is left out, so a transfer can only go to another active branch;
            // ToList loads the rows before db is disposed.
            using (var db = new QuameniaKassaContext())
                branch.Properties.DataSource = db.Branchs.Where(b => b.IsActive && b.Id != AppStateManager.BranchId).OrderBy(b => b.name).ToList();
            branch.Properties.DisplayMember = "name";
            branch.Properties.ValueMember = "Id";
            DialogLayout.Buttons(this, () =>
            {
                if (branch.EditValue == null)
                    throw new Exception("Выберите филиал!");
                // branch.Text is the shown name because DisplayMember is "name".
                onSelect((Guid)branch.EditValue, branch.Text);
            });
        }
    }
}
