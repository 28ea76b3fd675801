/*
 * Plain data classes for membership tiers. A MembershipTier carries an identifier, a name, two
 * nullable numeric values and a Conditions object, which groups a cash-spent condition and an
 * invited-count target; Extras stands apart from the others.
 */
using Newtonsoft.Json;

namespace BelriRa.Managers.UDS
{
    public class Conditions
    {
        public TotalCashSpent totalCashSpent { get; set; }
        public EffectiveInvitedCount effectiveInvitedCount { get; set; }
    }

    public class EffectiveInvitedCount
    {
        public int? target { get; set; }
    }

    public class Extras
    {
        public int? delivery { get; set; }
    }

    public class MembershipTier
    {
        public string uid { get; set; }
        public string name { get; set; }
        public int? rate { get; set; }
        public int? maxScoresDiscount { get; set; }
        public Conditions conditions { get; set; }
    }
}
