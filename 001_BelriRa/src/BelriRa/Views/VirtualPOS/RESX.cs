namespace BelriRa.Views.VirtualPOS
{
    /// <summary>
    /// Titles of the fiscal module's shift window (a namespace BelriRa.Resources would hide Properties.Resources from the files that name it Resources).
    /// </summary>
    internal static class RESX
    {
        public const string Market_54 = "Смена открыта: ";
        public const string Market_55 = "Смена закрыта: ";
    }
}
