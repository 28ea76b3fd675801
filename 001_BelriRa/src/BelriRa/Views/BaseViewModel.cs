/*
 * Base for view models that raise PropertyChanged on the thread that owns the given
 * ISynchronizeInvoke target, and that open database contexts and read the server clock. The nested
 * DbBaseModel holds audit fields hidden from property browsing.
 */
using LanvoLix;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BelriRa.Views
{
    public class BaseViewModel : INotifyPropertyChanged
    {
        public ISynchronizeInvoke SynchronizeInvoke;

        public event PropertyChangedEventHandler PropertyChanged;

        public BaseViewModel(ISynchronizeInvoke synchronizeInvoke = null)
        {
            this.SynchronizeInvoke = synchronizeInvoke;
        }

        public void RaisePropertyChanged([CallerMemberName] string propertyName = "")
        {
            // When called off the owning thread, it re-enters itself through a synchronous Invoke.
            // There InvokeRequired is false, so the handlers run on that thread. With no target,
            // handlers run on the caller's thread.
            if (this.SynchronizeInvoke != null && this.SynchronizeInvoke.InvokeRequired)
            {
                this.SynchronizeInvoke.Invoke(new MethodInvoker(() => this.RaisePropertyChanged(propertyName)), null);
            }
            else
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Each call returns a new context, which the caller must dispose, as GetDatabaseTime does.
        /// </summary>
        internal QuameniaKassaContext DbContext()
        {
            return KassaContextFactory.CreateContext();
        }

        internal DateTime GetDatabaseTime()
        {
            using (var context = DbContext())
            {
                // Reads the database server's clock, not the local one. First takes the single row
                // that is returned.
                return context.Database.SqlQuery<DateTime>("select getdate()").First();
            }
        }

        /// <summary>
        /// Browsable(false) hides these audit fields from grids and designers that honour
        /// BrowsableAttribute.
        /// </summary>
        public class DbBaseModel
        {
            [Display(Name = "Создан")]
            [Browsable(browsable: false)]
            public DateTime? CreatedOn { get; set; }
            [Display(Name = "Изменен")]
            [Browsable(browsable: false)]
            public DateTime? ModifiedOn { get; set; }
            [Display(Name = "Создал")]
            [Browsable(browsable: false)]
            public string CreatedBy { get; set; }
            [Display(Name = "Изменил")]
            [Browsable(browsable: false)]
            public string ModifiedBy { get; set; }
        }
    }
}
