/*
 * Text match mode for searches: by prefix or by substring.
 */
using System.ComponentModel;

namespace BelriRa
{
    public enum SearchMode
    {
        [Description("По началу")]
        StartsWith = 0,

        [Description("По содержимому")]
        Contains = 1
    }
}
