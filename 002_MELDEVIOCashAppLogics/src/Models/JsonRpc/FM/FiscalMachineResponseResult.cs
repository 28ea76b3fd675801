namespace MELDEVIO.CashApp.Logics.Models.JsonRpc.FM
{
    /// <summary>
    /// Fiscal-module status: the module's terminal and applet version.
    /// </summary>
    public class FiscalMachineResponseResult : IResponseResult
    {
        public string TerminalID { get; set; }
        public string AppletVersion { get; set; }
    }
}
