/*
 * Creates data contexts; each call returns a new instance that the caller owns and must dispose.
 */
using LanvoLix;
using System.Runtime.CompilerServices;

namespace BelriRa {
	internal class KassaContextFactory {
		private string _name;

		public string Name {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return _name;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				_name = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static QuameniaKassaContext CreateContext() {
			// No pooling or sharing: callers such as GetServerDateTime wrap the result in using.
			return new QuameniaKassaContext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public KassaContextFactory() {
			SYtxI70AoHUwMjp0EmY.XXTQFb0IK8ljZ3tfyDs.VbjPR1azf956s();
		}
	}
}
