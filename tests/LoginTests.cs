using System;
using System.IO;
using BelriRa.Views.LoginView;
using Newtonsoft.Json;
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

        // Five wrong passwords lock the login for five minutes; once the lock has run out the right password logs in.
        [Fact]
        public void LoginWithUserName_AfterTheLockRunsOut_TheRightPasswordLogsIn()
        {
            var lockFile = Environment.CurrentDirectory + "\\AppFiles\\Locked.GeLuchUcha";
            var model = new LoginViewModel(null) { UserName = SyncSeed.Seed.UserName, Password = SyncSeed.Seed.Password + "0" };
            try
            {
                for (var i = 0; i < 5; i++)
                    Assert.Equal("Неправильный пароль!", Assert.Throws<Exception>(() => model.LoginWithUserName()).Message);
                Assert.StartsWith("Приложение заблокировано", Assert.Throws<Exception>(() => model.LoginWithUserName()).Message);
                File.WriteAllText(lockFile, JsonConvert.SerializeObject(DateTime.Now.AddMinutes(-1)));
                model.Password = SyncSeed.Seed.Password;
                model.LoginWithUserName();
                Assert.Equal(SyncSeed.Seed.UserName, AppStateManager.User.UserName);
            }
            finally
            {
                File.Delete(lockFile);
            }
        }
    }
}
