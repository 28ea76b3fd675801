using System.Reflection;
using BelriRa.Views.LoginView;
using Xunit;

namespace BelriRa.Tests
{
    // Сменить пользователя and Выйти: MainForm.LogOutAndStartLoginForm closes the main window with no exit prompt, so
    // Program's loop (Application.Run returns, ExitApp stays false) shows the login again. Needs a display (build.sh).
    [Collection("Database")]
    public class LogoutTests
    {
        [Fact]
        public void LogOut_ClosesTheMainWindow()
        {
            new LoginViewModel(null) { UserName = SyncSeed.Seed.UserName, Password = SyncSeed.Seed.Password }.LoginWithUserName();
            using (var main = new MainForm())
            {
                main.Show();
                typeof(MainForm).GetMethod("LogOutAndStartLoginForm", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
                Assert.True(main.IsDisposed);
                Assert.False(AppStateManager.ExitApp);
            }
            AppStateManager.LogOut = false;
        }
    }
}
