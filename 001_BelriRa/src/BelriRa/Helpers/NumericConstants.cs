/*
 * Holds one shared decimal tolerance, 0.0005, built as 5 with a scale of four decimal places.
 */
namespace BelriRa.Helpers
{
    internal static class NumericConstants
    {
        public static readonly decimal Tolerance = new decimal(5, 0, 0, isNegative: false, 4);
    }
}
