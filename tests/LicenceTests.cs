using System.ComponentModel;
using Xunit;

namespace BelriRa.Tests
{
    public class LicenceTests
    {
        // Program.Main validates its licence first; without one the check refuses.
        [Fact]
        public void LicenceCheck_Refuses()
        {
            Assert.Throws<LicenseException>(() => LicenseManager.Validate(typeof(Program)));
        }
    }
}
