using System;

namespace BelriRa.MELDEVIOFiscalization.TSFiscal
{
    /// <summary>
    /// Register receipt response
    /// </summary>
	public class RegisterReceiptResponse
    {
		/// <summary>
		/// TerminalID
		/// </summary>
		public string TerminalID { get; set; }
		/// <summary>
		/// App serial number
		/// </summary>
		public string AppSerialNumber { get; set; }
		/// <summary>
		/// Receipt seq
		/// </summary>
		public long ReceiptSeq { get; set; }
		/// <summary>
		/// String date time
		/// </summary>
		public string DateTime { get; set; }
		/// <summary>
		/// Fiscal sign
		/// </summary>
		public string FiscalSign { get; set; }
		/// <summary>
		/// QR code url
		/// </summary>
		public string QRCodeURL { get; set; }
	}
}
