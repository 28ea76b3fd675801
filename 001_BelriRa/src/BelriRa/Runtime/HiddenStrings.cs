using System.Globalization;

namespace PAMPSLBLgyTTDNc4uTc
{
    /// <summary>
    /// Looks up the program's hidden strings by number. The strings themselves are not recovered,
    /// so each lookup answers with the number it was given, as text.
    /// </summary>
    internal static class pNmpSKBMMaWj2IKBTh6
    {
        internal static string GjBT6aGO3jj(int id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
