using LanvoLix;
using LanvoLix.Models;
using System;
using System.Data.Entity;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BelriRa {
	public class BatchRestService {
		private QuameniaKassaContext _context;

		public QuameniaKassaContext context {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return _context;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				_context = value;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public BatchRestService(QuameniaKassaContext context) {
			SYtxI70AoHUwMjp0EmY.XXTQFb0IK8ljZ3tfyDs.VbjPR1azf956s();
			this.context = context;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetUpdateTimeStamp(Guid batchId, bool callSaveChanges = true) 	{
			// An unknown id returns without doing anything and without an error.
			Batch val = context.Batchs.FirstOrDefault((Batch i) => i.Id == batchId);
			if (val == null) {
				return;
			}
			// Uses the database server's clock rather than this machine's, so stamps agree across
			// tills.
			DateTime value = DataBaseDateTimeService.GetServerDateTime();
			// Sub-second precision is dropped, e.g. 10:15:30.789 is stored as 10:15:30.
			val.UpdatedTimeStamp = new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second);
			// Pass false to save together with the caller's other changes on the same context.
			if (callSaveChanges) {
				context.SaveChanges();
			}
		}
	}
}
