/*
 * Reads a single DateTime from a raw SQL query, using a context created for the call and disposed
 * right after it.
 */
using LanvoLix;
using System;
using System.Data.Entity;
using System.Linq;

namespace BelriRa {
	public class DataBaseDateTimeService {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static DateTime GetServerDateTime() {
			using (QuameniaKassaContext belriRaContext = KassaContextFactory.CreateContext()) {
				// First throws if the query returns no row; the using block disposes the context
				// in either case.
				return belriRaContext.Database.SqlQuery<DateTime>(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(49018), Array.Empty<object>()).First();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DataBaseDateTimeService() {
			SYtxI70AoHUwMjp0EmY.XXTQFb0IK8ljZ3tfyDs.VbjPR1azf956s();
		}
	}
}
