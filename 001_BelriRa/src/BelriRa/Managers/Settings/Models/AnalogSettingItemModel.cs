/*
 * Holds one item's category, sort position, view source and closing flag.
 */
namespace BelriRa.Managers.Settings.Models
{
    public class AnalogSettingItemModel
    {
        public AnalogCategory Category;

        public int SortOrder;

        public AnalogViewSource ViewSource;

        public bool PreventClosing;
    }
}
