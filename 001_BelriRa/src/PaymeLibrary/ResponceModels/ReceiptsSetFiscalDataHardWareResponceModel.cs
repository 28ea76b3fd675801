/*
 * Fiscal result holding a number, sign and QR link; date here is a DateTime, not a string.
 */
using System;

namespace PaymeLibrary.ResponceModels
{
    public class ReceiptsSetFiscalDataHardWareResponceModel
    {
        public int number { set; get; }
        public DateTime date { set; get; }
        public string fiscalSign { set; get; }
        public string qrCodeURL { set; get; }
    }
}
