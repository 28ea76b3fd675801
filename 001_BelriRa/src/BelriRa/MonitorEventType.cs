/*
 * Byte-backed severity of a monitor event, from None up to Error.
 */
namespace BelriRa
{
    public enum MonitorEventType : byte
    {
        None = 0,
        Information = 1,
        Warning = 2,
        Error = 3
    }
}
