/*
 * Computes the VAT already contained in a gross amount, rounded to two decimals.
 */
using System;
using System.Runtime.CompilerServices;

namespace BelriRa
{
	internal class VatCalculator
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static decimal GetVatAmount(decimal amountWithVat, decimal vatPercent)
		{
			// Example: 112 at 12% gives 112 − 112 / 1.12 = 12.00.
			return Math.Round(amountWithVat - amountWithVat / (vatPercent / 100m + decimal.One), 2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public VatCalculator()
		{
			SYtxI70AoHUwMjp0EmY.XXTQFb0IK8ljZ3tfyDs.VbjPR1azf956s();
		}
	}
}
