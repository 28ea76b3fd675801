using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelriRa.Views.LoginView;
using Xunit;

namespace BelriRa.Tests
{
    // Сменить пользователя and Выйти: MainForm.LogOutAndStartLoginForm closes the main window with no exit prompt, so
    // Program's Application.Run returns and its loop (ExitApp false) shows the login again. The window runs on the test's
    // thread, as one UI thread (Mono's X11 driver crashed now and then with two). Needs a display (build.sh).
    [Collection("Database")]
    public class LogoutTests
    {
        [Fact]
        public void LogOut_ClosesTheMainWindow()
        {
            new LoginViewModel(null) { UserName = SyncSeed.Seed.UserName, Password = SyncSeed.Seed.Password }.LoginWithUserName();
            var main = new MainForm();
            main.Shown += (s, e) => typeof(MainForm).GetMethod("LogOutAndStartLoginForm", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
            main.Show();
            for (var deadline = DateTime.Now.AddMinutes(1); !main.IsDisposed && DateTime.Now < deadline; Thread.Sleep(20)) Application.DoEvents();
            Assert.True(main.IsDisposed);
            Assert.False(AppStateManager.ExitApp);
            AppStateManager.LogOut = false;
        }
    }
}
