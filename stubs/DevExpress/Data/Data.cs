// Stands in for DevExpress.Data (summaries, sort orders, masks), which no registry here serves.
namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.Data.Mask
{
    /// <summary>Marks a numeric mask: the editor takes digits, a sign and one decimal separator only.</summary>
    public class NumericMaskManager { }
}

namespace DevExpress.Data.Helpers
{
    public static class MemberReader
    {
        /// <summary>The value of a row's named property (the row itself for no name or an unknown name).</summary>
        public static object GetValue(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            var p = System.ComponentModel.TypeDescriptor.GetProperties(row)[member];
            return p == null ? row : p.GetValue(row);
        }
    }
}
