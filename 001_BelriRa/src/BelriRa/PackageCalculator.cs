/*
 * Splits a quantity in packages into whole packages and loose pieces, then prices both parts.
 * Calculate stores its inputs and results in static fields shared by all callers, and the amount
 * and text properties read that state. So Calculate must run first, and a later call from anywhere
 * overwrites the results.
 */
using System;
using System.Runtime.CompilerServices;

namespace BelriRa {
	internal static class PackageCalculator {
		private static decimal _packagePrice;

		private static decimal _piecePrice;

		private static int _pieces;

		private static int _packages;

		private static int _pieceCount;

		private static decimal _quantity;

		public static decimal PackagePrice {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return _packagePrice;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				_packagePrice = value;
			}
		}

		public static decimal PiecePrice {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return _piecePrice;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				_piecePrice = value;
			}
		}

		public static int Pieces {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return _pieces;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				_pieces = value;
			}
		}

		public static int Packages {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return _packages;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				_packages = value;
			}
		}

		public static int PieceCount {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return _pieceCount;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				_pieceCount = value;
			}
		}

		public static decimal Quantity {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return _quantity;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				_quantity = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Calculate(decimal totalQuantity, int pieceCount, decimal packagePrice) {
			// Checked before any field is set, so a zero count leaves the previous results intact.
			if (pieceCount == 0) {
				throw new Exception(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(49054));
			}
			PieceCount = pieceCount;
			Quantity = totalQuantity;
			PackagePrice = packagePrice;
			// The int cast truncates toward zero. Example: 2.5 with 10 pieces per package gives 2
			// packages and 0.5 × 10 = 5 pieces; -2.5 gives -2 and -5. Math.Round defaults to
			// rounding half to even, so 0.25 × 10 = 2.5 becomes 2 pieces.
			Packages = (int)Quantity;
			Pieces = (int)Math.Round((Quantity - (decimal)(int)Quantity) * (decimal)pieceCount, 0);
			// The piece price is rounded before use in PiecesAmount. With a package price of 100
			// and 3 pieces per package it is 33.33, so 2 pieces cost 66.66, not 66.67.
			PiecePrice = Math.Round(packagePrice / (decimal)pieceCount, 2);
		}

		public static decimal PiecesAmount {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return Math.Round(PiecePrice * (decimal)Pieces, 2);
			}
		}

		public static decimal PackagesAmount {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return Math.Round((decimal)Packages * PackagePrice, 2);
			}
		}

		public static decimal TotalAmount {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				// Example: 2 packages at 100 and 5 pieces at 10.00 give 200 + 50 = 250.00.
				return Math.Round(PackagesAmount + PiecesAmount, 2);
			}
		}

		public static string QuantityText {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				// The pieces figure appears in the text only when it is non-zero.
				if (Pieces != 0) {
					return string.Format(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(49146), Packages, Pieces);
				}
				return string.Format(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(49180), Packages);
			}
		}

		public static string TotalAmountText {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return string.Format(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(49196), TotalAmount);
			}
		}
	}
}
