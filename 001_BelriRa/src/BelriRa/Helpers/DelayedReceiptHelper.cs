/*
 * Builds a receipt number from a fixed prefix and a number, and reads the number back, giving 0
 * when the prefix is missing or the rest won't parse.
 */
using System.Runtime.CompilerServices;

namespace BelriRa.Helpers
{
    public static class DelayedReceiptHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GenerateNumber(string originalNumber)
        {
            // "123" becomes the prefix plus "00000123", and longer input is not cut.
            originalNumber = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(27156) + originalNumber.PadLeft(8, '0');

            return originalNumber;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetCheckNumber(string barcodeText)
        {
            int num = 0;

            if (barcodeText.StartsWith(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(27156)))
            {

                barcodeText = barcodeText.Substring(4);
                int.TryParse(barcodeText, out num);

            }

            return num;
        }
    }
}
