using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BelriRa.Views.InfoForms
{
    /// <summary>
    /// The hot keys of the main window (MainForm_KeyDown).
    /// </summary>
    public class KeyInfoForm : XtraForm
    {
        /// <summary>
        /// Anonymous objects: the grid binds by the property names Key and Action, which must match
        /// the column FieldNames. This is display text only, so a changed key in the main window
        /// must be edited here too.
        /// </summary>
        private static readonly object[] Keys =
        {
            new { Key = "Esc", Action = "Перейти к поиску в остатке" },
            new { Key = "Tab", Action = "Переключиться между остатком и документом" },
            new { Key = "F2, Ctrl+D", Action = "Ввод рецепта ДМЕД" },
            new { Key = "F4", Action = "Новая продажа" },
            new { Key = "F6", Action = "Увеличить количество товара" },
            new { Key = "F7", Action = "Удалить позицию из продажи" },
            new { Key = "F8", Action = "Аналоги и заменители" },
            new { Key = "F9", Action = "Быстрая оплата наличными" },
            new { Key = "F10", Action = "Оплата картой HUMO" },
            new { Key = "F11", Action = "Оплата картой UzCard" },
            new { Key = "F12", Action = "Открыть оплату" },
            new { Key = "Ctrl+Insert", Action = "Добавить товар в заявку" },
            new { Key = "Ctrl+M, *", Action = "Ввод кода маркировки" },
        };

        public KeyInfoForm()
        {
            var gridControl = new GridControl { Dock = DockStyle.Fill };
            var gridView = new GridView();
            gridControl.MainView = gridView;
            // The view is registered in ViewCollection as well as set as MainView.
            gridControl.ViewCollection.Add(gridView);
            gridView.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = "Key", Caption = "Клавиша", Visible = true, Width = 120 },
                new GridColumn { FieldName = "Action", Caption = "Действие", Visible = true, Width = 320 },
            });
            gridView.GridControl = gridControl;
            // The list is read-only.
            gridView.OptionsBehavior.Editable = false;
            gridControl.DataSource = Keys;
            ClientSize = new System.Drawing.Size(480, 400);
            Controls.Add(gridControl);
            // Lets the form see Escape even while the grid has focus.
            KeyPreview = true;
            // The full name is needed because the field Keys hides the enum. The form closes on
            // release, not on press.
            KeyUp += (s, e) => { if (e.KeyCode == System.Windows.Forms.Keys.Escape) Close(); };
            StartPosition = FormStartPosition.CenterParent;
            Text = "Горячие клавиши";
        }
    }
}
