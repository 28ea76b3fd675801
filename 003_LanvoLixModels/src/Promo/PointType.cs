/*
 * How promo points are counted: a fixed amount (0) or a percentage (1), each with a Russian
 * display name.
 */
using System.ComponentModel;

namespace LanvoLix.Models.Promo
{
    public enum PointType
    {
        [Description("Фиксированный")]
        Fixed = 0,
        [Description("Процент")]
        Percentage = 1
    }
}
