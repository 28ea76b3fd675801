/*
 * Fiscal apps a receipt can be issued through, numbered from 0. None is 0 and the default.
 */
namespace LanvoLix.Models.Documents.Sales
{
    public enum FiscalizationAppType
    {
        None,
        FiscalDriveAPI,
        EPOS,
        OnlineNKMPAXA930,
        TSPOS
    }
}
