using System;
using System.ComponentModel;
using System.Linq;

namespace BelriRa.Views.CustomerView
{
    /// <summary>
    /// Balance of a loyalty card: the card is found among the customers by card number, phone or
    /// name, and its bonus balance is asked of the back office (api/Loyalties/TotalBonus), as
    /// ApplyLoyaltyCardViewModel does.
    /// </summary>
    public class LoyaltyCardBalanceViewModel : BaseViewModel
    {
        public LoyaltyCardBalanceViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
        }

        public LoyaltyCardFlow Flow { get; set; } = new LoyaltyCardFlow();
        public LoyaltyCardResponse MptResponse { get; set; } = new LoyaltyCardResponse();
        private Guid _customerId;

        public void FindCardLoyalty(string findeText)
        {
            using (var db = DbContext())
            {
                // The card number must match exactly, while phone or name only need to contain the
                // text. Hidden customers are skipped. No order is given, so which of several
                // matches is taken is not fixed.
                var customer = db.Customers.FirstOrDefault(a => (a.DiscountCard == findeText || a.Phone.Contains(findeText) || a.Name.Contains(findeText)) && a.IsHidden == false);
                if (customer == null)
                    throw new Exception("Карта не найдена");
                // Kept for CheckBalance. Before any successful search it is Guid.Empty, and the
                // request is sent with that.
                _customerId = customer.Id;
                Flow = new LoyaltyCardFlow { CardLoyaltyNumber = customer.DiscountCard, CardOwner = customer.Name };
            }
            RaisePropertyChanged(nameof(Flow));
        }

        public void CheckBalance()
        {
            try
            {
                var res = Managers.API.ApiManager.Instance.GET<BalanceInfo>($"api/Loyalties/TotalBonus?customerId={_customerId}");
                // A null response leaves the balance null.
                Flow.BonusBalance = res?.Balance;
                // An empty message means a balance was found.
                MptResponse = new LoyaltyCardResponse { Message = res == null ? "Баланс не найден" : "" };
            }
            catch (Exception ex)
            {
                // Any failure, including a network error, ends up only in the message. The
                // previous BonusBalance is kept.
                MptResponse = new LoyaltyCardResponse { Message = ex.Message };
            }
            // Both are raised whether the request succeeded or not.
            RaisePropertyChanged(nameof(Flow));
            RaisePropertyChanged(nameof(MptResponse));
        }

        /// <summary>
        /// Only Balance is read from the TotalBonus response.
        /// </summary>
        private class BalanceInfo
        {
            public decimal Balance { get; set; }
        }
    }

    public class LoyaltyCardFlow
    {
        public string CardLoyaltyNumber { get; set; }
        public string CardOwner { get; set; }
        public decimal? BonusBalance { get; set; }
        /// <summary>
        /// BonusCount and the expire dates are never set by this view model.
        /// </summary>
        public int? BonusCount { get; set; }
        public DateTime? BonusExpireDate { get; set; }
        public DateTime? CardExpireDate { get; set; }
    }

    public class LoyaltyCardResponse
    {
        public string Message { get; set; }
    }
}
