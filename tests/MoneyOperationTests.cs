using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelriRa.Views.MoneOperationView;
using DevExpress.XtraEditors;
using LanvoLix;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Settings;
using Xunit;

namespace BelriRa.Tests
{
    /// <summary>
    /// xUnit runs tests of one collection one after another, so these tests never write to the
    /// shared database at the same time.
    /// </summary>
    [Collection("Database")]
    public class MoneyOperationTests
    {
        // Смена → Денежные операции → Расход: what is entered in the form reaches its view model through the designer's
        // bindings, and the form's save (checks, then Save) stores the expense that Денежные операции lists.
        [Fact]
        public void Expense_EnteredInTheForm_IsSavedAndListed()
        {
            var shift = new Shift { Id = Guid.NewGuid(), OpenedAt = DateTime.Now, OpenedBy = "Администратор" };
            int type;
            using (var db = new QuameniaKassaContext())
            {
                // This needs at least one user and a «Расход» operation type in the database;
                // First throws otherwise.
                AppStateManager.User = db.Users.First();
                type = db.MoneyOperationTypes.First(t => t.Name == "Расход").Id;
                // The (int?) cast makes Max of an empty table give null, so the first shift gets
                // number 1.
                shift.Number = (db.Shifts.Max(s => (int?)s.Number) ?? 0) + 1;
                db.Shifts.Add(shift);
                db.SaveChanges();
            }
            try
            {
                using (var form = new MoneyOperationOutcomeDetailViewForm())
                {
                    form.Show();
                    // DoEvents lets the form finish showing before the editors are filled.
                    Application.DoEvents();
                    // Single requires exactly one editor of that name anywhere in the form.
                    // DoValidate pushes EditValue through the binding into the view model.
                    void Enter(string editor, object value) { var e = (BaseEdit)form.Controls.Find(editor, true).Single(); e.EditValue = value; e.DoValidate(); }
                    Enter("ce_Sum", 15000m);
                    Enter("glue_OperationType", type);
                    Enter("lue_PaymentType", (int)PaymentTypeEnum.Naqt);
                    Enter("me_Comment", "Вода");
                    var vm = (MoneyOperationDetailViewModel)typeof(MoneyOperationOutcomeDetailViewForm).GetField("_Model", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    vm.RefreshDate();
                    vm.Save();
                }
                var list = new MoneyOperationViewModel(null);
                list.LoadItems();
                // The shift number keeps expenses from other shifts out of the match.
                Assert.Contains(list.Items, m => m.AmountOut == 15000m && m.Notes == "Вода" && m.OperationType == "Расход" && m.ShiftNumber == shift.Number);
            }
            finally
            {
                using (var db = new QuameniaKassaContext())
                {
                    // The test shift is closed, not deleted, so it is no longer left open for
                    // later runs.
                    db.Shifts.Find(shift.Id).ClosedAt = DateTime.Now;
                    db.SaveChanges();
                }
            }
        }
    }
}
