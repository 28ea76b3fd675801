using LanvoLix;
using LanvoLix.Models.Documents;
using System.Runtime.CompilerServices;

namespace BelriRa.Views.DocumentView.SaleView
{
    /// <summary>
    /// Holds the database context handed in by the caller for work on sale lines.
    /// </summary>
    public class SaleItemService {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SaleItemService(QuameniaKassaContext context)
        {
            this.context = context;
        }

        /// <summary>
        /// Settable, so the context can be swapped after construction.
        /// </summary>
        public QuameniaKassaContext context { get; set; }
    }
}
