/*
 * Selects which analog source is shown: All, Quamenia or MyVariant.
 */
namespace BelriRa.Managers.Settings.Models
{
    public enum AnalogViewSource
    {
        All = 0,
        Quamenia = 1,
        MyVariant = 2
    }
}
