// Stands in for the memory of a fiscal device (shifts, receipts, totals), kept by the fiscal module and fiscal drive stand-ins.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace ServiceStandIns
{
    /// <summary>
    /// A refusal of the device, named as the device names it.
    /// </summary>
    class FiscalError : Exception
    {
        public FiscalError(string name) : base(name) { }
    }

    class Shift
    {
        public int Number, Count, SaleCount, RefundCount;
        public string OpenTime, CloseTime;
        public long FirstReceiptSeq, LastReceiptSeq, SaleCash, SaleCard, SaleVAT, RefundCash, RefundCard, RefundVAT;
        public bool Sent;
    }

    class FiscalReceipt
    {
        public long Seq, Cash, Card, RefundedCash, RefundedCard;
        public string Time, FiscalSign, QRCodeURL;
        public bool Sent;
    }

    /// <summary>
    /// Money in minor units as the receipts bring it; refunds may come with negative amounts and
    /// count by their size.
    /// </summary>
    class FiscalMemory
    {
        public readonly string TerminalID;
        public readonly List<Shift> Shifts = new List<Shift>();
        public readonly List<FiscalReceipt> Receipts = new List<FiscalReceipt>();

        public FiscalMemory(string terminalId) { TerminalID = terminalId; }

        public Shift Open => Shifts.Count > 0 && Shifts[Shifts.Count - 1].CloseTime == null ? Shifts[Shifts.Count - 1] : null;

        /// <summary>
        /// The shift open now, else the last one closed (null before the first).
        /// </summary>
        public Shift Current => Shifts.LastOrDefault();

        public Shift OpenShift(string time)
        {
            if (Open != null) throw new FiscalError("ERROR_ZREPORT_IS_ALREADY_OPEN");
            var shift = new Shift { Number = Shifts.Count + 1, OpenTime = time };
            Shifts.Add(shift);
            return shift;
        }

        public Shift CloseShift(string time)
        {
            var shift = Open ?? throw new FiscalError("ERROR_ZREPORT_IS_NOT_OPEN");
            shift.CloseTime = time;
            return shift;
        }

        public Shift ByNumber(int number)
        {
            if (number < 1 || number > Shifts.Count) throw new FiscalError("ERROR_ZREPORT_INDEX_OUT_OF_BOUNDS");
            return Shifts[number - 1];
        }

        /// <summary>
        /// The sale a refund names, found by terminal, number and fiscal sign.
        /// </summary>
        public FiscalReceipt Find(string terminalId, long seq, string fiscalSign)
        {
            return Receipts.FirstOrDefault(r => terminalId == TerminalID && r.Seq == seq && r.FiscalSign == fiscalSign)
                ?? throw new FiscalError("ERROR_RECEIPT_NOT_FOUND");
        }

        /// <summary>
        /// Registers a sale, or a refund of original, in the open shift: the receipt gets the next
        /// number, a fiscal sign made from its content and the QR URL built from both.
        /// </summary>
        public FiscalReceipt Register(string time, long cash, long card, long vat, long total, FiscalReceipt original = null)
        {
            var shift = Open ?? throw new FiscalError("ERROR_ZREPORT_IS_NOT_OPEN");
            cash = Math.Abs(cash); card = Math.Abs(card); vat = Math.Abs(vat);
            if (total == 0) throw new FiscalError("ERROR_RECEIPT_TOTAL_PRICE_ZERO");
            if (original != null)
            {
                if (cash > original.Cash - original.RefundedCash) throw new FiscalError("ERROR_NOT_ENOUGH_CASH_FOR_REFUND");
                if (card > original.Card - original.RefundedCard) throw new FiscalError("ERROR_NOT_ENOUGH_CARD_FOR_REFUND");
                original.RefundedCash += cash;
                original.RefundedCard += card;
            }
            var receipt = new FiscalReceipt { Seq = Receipts.Count + 1, Time = time, Cash = cash, Card = card };
            using (var sha = SHA1.Create())
            {
                var hash = sha.ComputeHash(Encoding.UTF8.GetBytes($"{TerminalID}|{receipt.Seq}|{time}|{cash}|{card}|{total}"));
                receipt.FiscalSign = (BitConverter.ToUInt64(hash, 0) % 1000000000000UL).ToString("D12");
            }
            receipt.QRCodeURL = $"{Program.BaseUrl}check?t={TerminalID}&r={receipt.Seq}&c={new string(time.Where(char.IsDigit).ToArray())}&s={receipt.FiscalSign}";
            Receipts.Add(receipt);

            if (shift.Count++ == 0) shift.FirstReceiptSeq = receipt.Seq;
            shift.LastReceiptSeq = receipt.Seq;
            if (original == null)
            {
                shift.SaleCount++; shift.SaleCash += cash; shift.SaleCard += card; shift.SaleVAT += vat;
            }
            else
            {
                shift.RefundCount++; shift.RefundCash += cash; shift.RefundCard += card; shift.RefundVAT += vat;
            }
            return receipt;
        }
    }
}
