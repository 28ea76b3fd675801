/*
 * Holds branch, customer and origin records; every id is a nullable long, so an absent id stays
 * null rather than zero.
 */
namespace BelriRa.Managers.UDS
{
    public class Branch
    {
        public long? id { get; set; }
        public string displayName { get; set; }
    }

    public class Customer
    {
        public long? id { get; set; }
        public string uid { get; set; }
        public string displayName { get; set; }
        public MembershipTier membershipTier { get; set; }
    }

    public class Origin
    {
        public long? id { get; set; }
    }
}
