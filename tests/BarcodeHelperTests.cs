using System.Threading;
using BelriRa.Helpers;
using Xunit;

namespace BelriRa.Tests
{
    public class BarcodeHelperTests
    {
        // LoginForm passes every key to BarcodeHelper.KeyUp and skips the login on an Enter after a key that joined a
        // scan: a key typed by hand (further than the 20 ms timeout from the last) starts a scan, a scanner's next key joins it.
        [Fact]
        public void TypedKeyStartsAScan_ScannersNextKeyJoinsIt()
        {
            var helper = new BarcodeHelper(code => { }, 20);
            for (var i = 0; i < 100; i++)
            {
                Assert.False(helper.KeyUp('1'));
                Thread.Sleep(10);
                Assert.True(helper.KeyUp('2'));
                Thread.Sleep(35);
            }
        }
    }
}
