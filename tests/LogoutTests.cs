using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelriRa.Views.LoginView;
using Xunit;

namespace BelriRa.Tests
{
    // Сменить пользователя and Выйти: MainForm.LogOutAndStartLoginForm closes the main window with no exit prompt, so
    // Program's Application.Run returns and its loop (ExitApp false) shows the login again. The window runs on a thread of
    // its own, whose work left queued ends with it. Needs a display (build.sh).
    [Collection("Database")]
    public class LogoutTests
    {
        [Fact]
        public void LogOut_ClosesTheMainWindow()
        {
            new LoginViewModel(null) { UserName = SyncSeed.Seed.UserName, Password = SyncSeed.Seed.Password }.LoginWithUserName();
            var program = new Thread(() =>
            {
                var main = new MainForm();
                main.Shown += (s, e) => typeof(MainForm).GetMethod("LogOutAndStartLoginForm", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
                Application.Run(main);
            }) { IsBackground = true };
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
            // the wait panel may be one this thread showed, which the main window closes through this thread
            for (var deadline = DateTime.Now.AddMinutes(1); program.IsAlive && DateTime.Now < deadline; program.Join(50)) Application.DoEvents();
            Assert.False(program.IsAlive);
            Assert.False(AppStateManager.ExitApp);
            AppStateManager.LogOut = false;
        }
    }
}
