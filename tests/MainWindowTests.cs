using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelriRa.Views;
using BelriRa.Views.SaleView;
using Xunit;

namespace BelriRa.Tests
{
    // Behind the licence check: the login form logs the seeded user in as its button does, then the main
    // window's new-sale item opens a sale document. Needs a display (build.sh runs the runner under xvfb-run).
    [Collection("Database")]
    public class MainWindowTests
    {
        [Fact]
        public void Login_ThenNewSaleItem_OpensASaleDocument()
        {
            using (var login = new LoginForm())
            {
                var model = (Views.LoginView.LoginViewModel)typeof(LoginForm).GetField("model", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(login);
                model.UserName = "admin";
                model.Password = "1234";
                typeof(LoginForm).GetMethod("buttonLogin_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, new object[] { null, EventArgs.Empty });
                Assert.Equal(DialogResult.OK, login.DialogResult);
            }
            using (var main = new MainForm())
            {
                main.Show();
                var newSale = (DevExpress.XtraBars.BarItem)typeof(MainForm).GetField("newSaleBarButtonItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                newSale.PerformClick();
                Assert.IsType<SaleDetailForm>(main.ActiveDocumentForm);
            }
        }
    }
}
