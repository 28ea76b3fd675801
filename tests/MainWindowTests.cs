using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelriRa.Views;
using BelriRa.Views.SaleView;
using LanvoLix;
using LanvoLix.Models.Documents;
using Xunit;

namespace BelriRa.Tests
{
    // Behind the licence check, as Program.Main goes on: the login form logs the seeded user in as its button does,
    // the settings and permissions are read, then, with a shift open, the main window's new-sale item opens a sale
    // document. Needs a display (build.sh runs the runner under xvfb-run).
    [Collection("Database")]
    public class MainWindowTests
    {
        // The seeded user logs in as the login button does; the configuration and permissions load as Program.Main goes on.
        internal static void LogInAsProgramDoes()
        {
            using (var login = new LoginForm())
            {
                var model = (Views.LoginView.LoginViewModel)typeof(LoginForm).GetField("model", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(login);
                model.UserName = "admin";
                model.Password = "1234";
                typeof(LoginForm).GetMethod("buttonLogin_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, new object[] { null, EventArgs.Empty });
                Assert.Equal(DialogResult.OK, login.DialogResult);
            }
            AppConfigManager.Init();
            UserPermisionManager.Init();
        }

        [Fact]
        public void Login_ThenNewSaleItem_OpensASaleDocument()
        {
            LogInAsProgramDoes();
            var shift = new Shift { Id = Guid.NewGuid(), OpenedAt = DateTime.Now, OpenedBy = AppStateManager.User.Name };
            using (var db = new QuameniaKassaContext())
            {
                shift.Number = (db.Shifts.Max(s => (int?)s.Number) ?? 0) + 1;
                db.Shifts.Add(shift);
                db.SaveChanges();
            }
            try
            {
                using (var main = new MainForm())
                {
                    main.Disposed += (s, e) => SellingTests.ReleaseEvents(main);
                    main.Show();
                    SellingTests.NewSaleItem(main).PerformClick();
                    Assert.IsType<SaleDetailForm>(main.ActiveDocumentForm);
                }
            }
            finally
            {
                using (var db = new QuameniaKassaContext())
                {
                    db.Shifts.Find(shift.Id).ClosedAt = DateTime.Now;
                    db.SaveChanges();
                }
            }
        }
    }
}
