using System;
using BelriRa.Views.LoginView;
using Xunit;

namespace BelriRa.Tests
{
    [Collection("Database")]
    public class LoginTests
    {
        // LoginForm's login button: the typed name and password go to LoginViewModel.LoginWithUserName,
        // which logs the seeded user in and refuses a wrong password.
        [Fact]
        public void LoginWithUserName_LogsInTheSeedUser_AndRefusesAWrongPassword()
        {
            var model = new LoginViewModel(null) { UserName = SyncSeed.Seed.UserName, Password = SyncSeed.Seed.Password };
            model.LoginWithUserName();
            Assert.Equal(SyncSeed.Seed.UserName, AppStateManager.User.UserName);
            Assert.NotNull(AppStateManager.Branch);

            var wrong = new LoginViewModel(null) { UserName = SyncSeed.Seed.UserName, Password = SyncSeed.Seed.Password + "0" };
            Assert.Equal("Неправильный пароль!", Assert.Throws<Exception>(() => wrong.LoginWithUserName()).Message);
        }
    }
}
