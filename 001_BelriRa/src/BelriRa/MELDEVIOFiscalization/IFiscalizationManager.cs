/*
 * Contract for a fiscalization manager that sends receipts, refunds, credit and advance checks and
 * returns a FiscalizationResult for each. It also prints receipts and the current Z-report, checks
 * status and opens, reads and closes the shift.
 */
using System;
using System.ComponentModel;

namespace BelriRa.MELDEVIOFiscalization
{

    public interface IFiscalizationManager
    {
        string DisplayName { get; }
        bool IsEnabled { get; set; }
        FiscalizationResult SendReceiptToMELDEVIO(Guid ReceiptId);

        FiscalizationResult SendRefoundToMELDEVIO(Guid ReceipId);
        FiscalizationResult SendRefoundToMELDEVIO(Guid ReceipId, int receiptSeq);

        /// <summary>
        /// Cash and card amounts are passed separately, so a payment split between both can be
        /// stated in one call.
        /// </summary>
        FiscalizationResult SendCreditCheck(Guid ReceiptId, decimal ReceivedCash, decimal RecivedCard);

        FiscalizationResult SendAdvanceCheck(Guid ReceiptId, decimal ReceivedCash, decimal RecivedCard);

        void PrintReceipt(Guid ReceipId);

        void PrintCurrentZReport();

        void CheckStatus();

        VirtualPOSShiftInfo GetCurrentShift();

        void OpenShift();

        void CloseShift();
    }
}
