using System;
using ClickLibrary;
using ClickLibrary.Services;
using Xunit;

namespace BelriRa.Tests
{
    public class ClickPaymentTests
    {
        // A payment by one-time code is made only for the code the service accepts; another code
        // comes back as the service's error, and the payment made can be looked up and cancelled
        // by its id.
        [Fact]
        public void PaymentWithClickPass_PaysOnlyForTheAcceptedCode()
        {
            HeaderManager.BaseAddress = new Uri(StandIns.Address);
            var client = new ClickOnlinePaymentApiClient("18080", "7", "secret", 25);

            var refused = Assert.Throws<Exception>(() => client.PaymentWithClickPass(15000m, "111111111111111111"));
            Assert.Contains("Неверный одноразовый код", refused.Message);

            var paid = client.PaymentWithClickPass(15000m, "880000000000000001");
            Assert.Equal(paid.payment_status, client.CheckPaymentStatus(paid.payment_id.Value).Result.payment_status);
            Assert.Equal(0, client.CancelPayment(paid.payment_id.Value).Result.error_code);
        }
    }
}
