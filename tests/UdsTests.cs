using System;
using System.IO;
using Managers.UDS;
using Xunit;

namespace BelriRa.Tests
{
    public class UdsTests
    {
        // UDSFindeCustomerForm's search: UdsManager, re-read as Настройки UDS does, finds the customer by the code from the app.
        [Fact]
        public void Uds_FindsCustomerByCode()
        {
            var cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "belrira-" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                UdsManager.BaseUrl = StandIns.Address;
                UdsManager.Manager.ReInit();
                Assert.Equal("Алиев Акмал", UdsManager.Manager.FindCustomerByCodeAsync("482913").user.displayName);
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }
    }
}
