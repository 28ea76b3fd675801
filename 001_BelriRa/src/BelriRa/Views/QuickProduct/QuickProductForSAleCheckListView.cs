using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BelriRa.Views.RestView;

namespace BelriRa.Views.QuickProduct
{
    /// <summary>
    /// Quick-pick list for the receipt check: Enter or a double click hands the focused batch to
    /// AddRequest and closes the list.
    /// </summary>
    public class QuickProductForSAleCheckListView : XtraForm
    {
        private readonly QuickProductViewModel _model;
        private GridControl gridControl;
        private GridView gridView;

        /// <summary>
        /// May stay null; applying then only closes the list.
        /// </summary>
        public Action<Guid> AddRequest;

        public QuickProductForSAleCheckListView()
        {
            InitializeComponent();
            _model = new QuickProductViewModel(this);
            _model.PropertyChanged += (s, e) => gridControl.DataSource = _model.Items;
            // Items load in the constructor, before the window is shown.
            _model.LoadItems();
        }

        private void OnItemApply()
        {
            // With no focused row nothing happens and the list stays open.
            if (!(gridView.GetFocusedRow() is RestModel item)) return;
            AddRequest?.Invoke(item.BatchId);
            Close();
        }

        /// <summary>
        /// Enter or numpad plus applies; KeyPreview lets Escape close from any control.
        /// </summary>
        private void InitializeComponent()
        {
            gridControl = new GridControl();
            gridView = new GridView();
            SuspendLayout();
            gridControl.Dock = DockStyle.Fill;
            gridControl.MainView = gridView;
            gridControl.ViewCollection.Add(gridView);
            gridControl.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Add) OnItemApply(); };
            gridView.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = "ProductName", Caption = "Наименование", Visible = true },
                new GridColumn { FieldName = "Quantity", Caption = "Остаток", Visible = true },
                new GridColumn { FieldName = "PriceSales", Caption = "Цена", Visible = true },
            });
            gridView.GridControl = gridControl;
            gridView.OptionsBehavior.Editable = false;
            gridView.DoubleClick += (s, e) => OnItemApply();
            ClientSize = new System.Drawing.Size(700, 450);
            Controls.Add(gridControl);
            KeyPreview = true;
            KeyUp += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
            StartPosition = FormStartPosition.CenterParent;
            Text = "Быстрые товары";
            ResumeLayout(false);
        }
    }
}
