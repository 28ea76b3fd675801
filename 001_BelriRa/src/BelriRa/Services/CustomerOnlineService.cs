using System;

namespace BelriRa.Services
{
    public class CustomerOnlineService
    {
        /// <summary>
        /// Throws when the service returns null, so callers never get a null limit.
        /// </summary>
        public CreditLimitInfo CheckBalance(Guid customerId)
        {
            var response = AppStateManager.HttpService.JSONGet<CreditLimitInfo>($"/User/UserCustomerCreditLimit?customerId={customerId}");
            if (response != null)
                return response;

            throw new Exception(LanguageManager.Language.ErrorGet);
        }

        public class CreditLimitInfo
        {
            public decimal CreditLimit { get; set; }
            public decimal Balance { get; set; }
        }
    }
}
