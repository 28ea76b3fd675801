/*
 * Result fields of a Z-report close reply: the applet version and the counts of unsent Z-reports,
 * Z-reports awaiting sending, and errors.
 */
namespace MELDEVIO.CashApp.Logics.Models.JsonRpc.Response
{
    public class CloseZResponceResult
    {
        public string AppletVersion { get; set; }
        public int UnsentZReportsCount { get; set; }
        public int AwaitingToSendZReportsCount { get; set; }
        public int ErrorsCount { get; set; }
    }
}
