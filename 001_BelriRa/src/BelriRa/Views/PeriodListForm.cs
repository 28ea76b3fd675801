using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BelriRa.Views
{
    /// <summary>
    /// A list of the rows of a period: date editors bound to the view model's dates, a load
    /// button, the form's own buttons, and a read-only grid of the view model's rows with a totals
    /// footer. The rows are shown again whenever the view model raises PropertyChanged.
    /// </summary>
    public class PeriodListForm : XtraForm
    {
        protected BindingSource viewModelBindingSource;
        protected FlowLayoutPanel toolPanel;
        protected GridControl gridControl;
        protected GridView gridView;
        private readonly Action _load;

        protected PeriodListForm(string title, BaseViewModel viewModel, Func<object> items, Action load, params string[] dateMembers)
        {
            InitializeComponent();
            Text = title;
            _load = load;
            viewModelBindingSource.DataSource = viewModel;
            foreach (var member in dateMembers)
            {
                var dateEdit = new DateEdit { Width = 150 };
                dateEdit.DataBindings.Add(new Binding("EditValue", viewModelBindingSource, member, true));
                toolPanel.Controls.Add(dateEdit);
            }
            AddButton("Загрузить", (s, e) => LoadItems());
            viewModel.PropertyChanged += (s, e) => gridControl.DataSource = items();
            Shown += (s, e) => LoadItems();
        }

        protected void LoadItems()
        {
            try
            {
                viewModelBindingSource.EndEdit();
                _load();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        protected SimpleButton AddButton(string text, EventHandler click)
        {
            var button = new SimpleButton { Text = text, Width = 120 };
            button.Click += click;
            toolPanel.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Columns as field name and caption pairs; a caption starting with "Σ" sums the column
        /// in the footer.
        /// </summary>
        protected void AddColumns(params string[] fieldsAndCaptions)
        {
            for (int i = 0; i < fieldsAndCaptions.Length; i += 2)
            {
                var caption = fieldsAndCaptions[i + 1];
                var column = new GridColumn { FieldName = fieldsAndCaptions[i], Caption = caption.TrimStart('Σ'), Visible = true };
                if (caption.StartsWith("Σ"))
                    column.Summary.Add(new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, column.FieldName, "{0:n2}"));
                gridView.Columns.Add(column);
            }
        }

        private void InitializeComponent()
        {
            viewModelBindingSource = new BindingSource();
            toolPanel = new FlowLayoutPanel();
            gridControl = new GridControl();
            gridView = new GridView();
            SuspendLayout();
            toolPanel.Dock = DockStyle.Top;
            toolPanel.Height = 36;
            gridControl.Dock = DockStyle.Fill;
            gridControl.MainView = gridView;
            gridControl.ViewCollection.Add(gridView);
            gridView.GridControl = gridControl;
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsView.ShowFooter = true;
            ClientSize = new System.Drawing.Size(884, 558);
            Controls.Add(gridControl);
            Controls.Add(toolPanel);
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
