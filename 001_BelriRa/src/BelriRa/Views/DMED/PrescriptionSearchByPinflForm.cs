using DevExpress.XtraEditors;
using System;

namespace BelriRa.Views.DMED
{
    /// <summary>
    /// Поиск рецепта по ПИНФЛ пациента: ПИНФЛ, защитный код и признак доверенного лица
    /// </summary>
    public class PrescriptionSearchByPinflForm : XtraForm
    {
        /// <summary>
        /// The values are trimmed and meant to be read after the form closes with OK.
        /// </summary>
        public string pinfl => pinflEdit.Text.Trim();
        public string safe_code => safeCodeEdit.Text.Trim();
        public bool is_confidant => confidantEdit.Checked;
        private readonly TextEdit pinflEdit, safeCodeEdit;
        private readonly CheckEdit confidantEdit;

        public PrescriptionSearchByPinflForm()
        {
            Text = "Поиск рецепта по ПИНФЛ";
            pinflEdit = DialogLayout.Row(this, "ПИНФЛ", new TextEdit());
            safeCodeEdit = DialogLayout.Row(this, "Защитный код", new TextEdit());
            confidantEdit = DialogLayout.Row(this, "Доверенное лицо", new CheckEdit());
            DialogLayout.Buttons(this, () =>
            {
                // Only the PINFL is required and its format is not checked. The protection code
                // may be empty.
                if (pinfl.Length == 0)
                    throw new Exception("Введите ПИНФЛ!");
            });
        }
    }
}
