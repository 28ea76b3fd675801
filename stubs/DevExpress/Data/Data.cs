// Stands in for DevExpress.Data (summaries, sort orders, masks), which no registry here serves.
namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.Data.Mask
{
    /// <summary>Marks a numeric mask: the editor takes digits, a sign and one decimal separator only.</summary>
    public class NumericMaskManager { }
}
