using System;
using System.Linq;
using System.Windows.Forms;
using BelriRa.Views.ShiftView;
using DevExpress.XtraEditors;
using LanvoLix;
using LanvoLix.Models.Documents;
using Xunit;

namespace BelriRa.Tests
{
    [Collection("Database")]
    public class ShiftViewTests
    {
        // ShiftDetailReadOnlyView (double click in Список смен): its editors bind through a binding source chained to the
        // view model's with the member Model, and show the shift's number and cashier, not the view model.
        [Fact]
        public void ReadOnlyView_EditorsShowTheShift()
        {
            var shift = new Shift { Id = Guid.NewGuid(), Number = 9041, OpenedAt = DateTime.Now.AddHours(-8), ClosedAt = DateTime.Now, OpenedBy = "Кассир", ClosedBy = "Кассир" };
            using (var db = new QuameniaKassaContext()) { AppStateManager.User = db.Users.First(); db.Shifts.Add(shift); db.SaveChanges(); }
            using (var view = new ShiftDetailReadOnlyView(shift.Id))
            {
                view.Show();
                Application.DoEvents();
                object Shown(string editor) => ((BaseEdit)view.Controls.Find(editor, true).Single()).EditValue;
                Assert.Equal(("9041", "Кассир"), (Convert.ToString(Shown("textEdit1")), Shown("textEdit2")));
            }
        }
    }
}
