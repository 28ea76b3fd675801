/*
 * Holds a cashier's external identifier and display name as two strings.
 */
namespace BelriRa.Managers.UDS
{
    public class Cashier
    {
        public string externalId { get; set; }
        public string name { get; set; }
    }
}
