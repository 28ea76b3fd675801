using System;
using LanvoLix.Common;
using LanvoLix.Models.UserAuthentification;
using Xunit;

namespace BelriRa.Tests
{
    public class LoginPasswordTests
    {
        // Login compares the typed password with StoredPasswordHash through AppUser.CheckPassword.
        [Fact]
        public void CheckPassword_AcceptsTheStoredPasswordOnly()
        {
            // nonPublic: true lets Activator use the parameterless constructor even when it is not
            // public.
            var user = (AppUser)Activator.CreateInstance(typeof(AppUser), nonPublic: true);
            user.StoredPasswordHash = StringCipher.EncryptString("Kassa-2026");

            Assert.True(user.CheckPassword("Kassa-2026"));
            // Only the letter case differs, so the comparison is case-sensitive.
            Assert.False(user.CheckPassword("kassa-2026"));
            Assert.Equal("Kassa-2026", StringCipher.DecryptString(user.StoredPasswordHash));
        }
    }
}
