using System;

namespace BelriRa.MELDEVIOFiscalization.TSFiscal
{
    /// <summary>
    /// Refund info
    /// </summary>
	public class RefundInfo
    {
		/// <summary>
		/// Terminal id
		/// </summary>
		public string TerminalID { get; set; }
		/// <summary>
		/// Receipt seq
		/// </summary>
		public long ReceiptSeq { get; set; }
		/// <summary>
		/// Date time
		/// </summary>
		public string DateTime { get; set; }
		/// <summary>
		/// Fiscal sign
		/// </summary>
		public string FiscalSign { get; set; }
	}
}
