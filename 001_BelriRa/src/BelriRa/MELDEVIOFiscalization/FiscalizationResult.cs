/*
 * Holds the values returned by one fiscalization: terminal and receipt identifiers, timestamp,
 * fiscal sign, applet version, QR code link, raw JSON text, Z-report number and app serial number.
 * Each property only reads or writes its backing field, with no checks or conversion.
 */
using System;
using System.Runtime.CompilerServices;

namespace BelriRa.MELDEVIOFiscalization
{
    public class FiscalizationResult
    {
        private string _terminalID;
        private string _receiptSeq;
        private string _dateTime;
        private string _fiscalSign;
        private string _appletVersion;
        private string _QRCodeURL;
        private string _dataJsonString;
        private int _zReportNumber;
        public string TerminalID { [MethodImpl(MethodImplOptions.NoInlining)] get => _terminalID; [MethodImpl(MethodImplOptions.NoInlining)] set => _terminalID = value; }
        public string ReceiptSeq { [MethodImpl(MethodImplOptions.NoInlining)] get => _receiptSeq; [MethodImpl(MethodImplOptions.NoInlining)] set => _receiptSeq = value; }
        /// <summary>
        /// The timestamp is kept as text, not parsed into a date value.
        /// </summary>
        public string DateTime { [MethodImpl(MethodImplOptions.NoInlining)] get => _dateTime; [MethodImpl(MethodImplOptions.NoInlining)] set => _dateTime = value; }
        public string FiscalSign { [MethodImpl(MethodImplOptions.NoInlining)] get => _fiscalSign; [MethodImpl(MethodImplOptions.NoInlining)] set => _fiscalSign = value; }
        public string AppletVersion { [MethodImpl(MethodImplOptions.NoInlining)] get => _appletVersion; [MethodImpl(MethodImplOptions.NoInlining)] set => _appletVersion = value; }
        public string QRCodeURL { [MethodImpl(MethodImplOptions.NoInlining)] get => _QRCodeURL; [MethodImpl(MethodImplOptions.NoInlining)] set => _QRCodeURL = value; }
        /// <summary>
        /// Raw JSON text, stored exactly as assigned and never parsed here.
        /// </summary>
        public string DataJsonString { [MethodImpl(MethodImplOptions.NoInlining)] get => _dataJsonString; [MethodImpl(MethodImplOptions.NoInlining)] set => _dataJsonString = value; }
        /// <summary>
        /// Stays 0 when never assigned.
        /// </summary>
        public int ZReportNumber { [MethodImpl(MethodImplOptions.NoInlining)] get => _zReportNumber; [MethodImpl(MethodImplOptions.NoInlining)] set => _zReportNumber = value; }
        private string _appSerialNumber;
        /// <summary>
        /// The setter is internal, so only code in this assembly can assign the serial number;
        /// other code can only read it.
        /// </summary>
        public string AppSerialNumber { [MethodImpl(MethodImplOptions.NoInlining)] get => _appSerialNumber; [MethodImpl(MethodImplOptions.NoInlining)] internal set => _appSerialNumber = value; }
    }
}
