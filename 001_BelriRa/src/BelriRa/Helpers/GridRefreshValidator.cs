using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;

namespace BelriRa
{
    /// <summary>
    /// Refreshes a grid when a value changes in the key field or in one of the registered columns.
    /// </summary>
    internal class GridRefreshValidator
    {
        private readonly Dictionary<int, GridColumn> fields = new Dictionary<int, GridColumn>();

        public GridRefreshValidator(GridView view, string keyField)
        {
            view.CellValueChanged += (sender, e) =>
            {
                if (e.Column.FieldName == keyField || fields.ContainsValue(e.Column))
                    view.RefreshData();
            };
        }

        public void AddFieldThatIfItChangedItWillStartRefresh(int index, GridColumn column)
        {
            fields[index] = column;
        }
    }
}
