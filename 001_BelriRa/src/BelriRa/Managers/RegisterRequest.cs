/*
 * Body posted to the register endpoint; Init fills branchId from the stored token.
 */
namespace BelriRa.Managers
{
    public class RegisterRequest
    {
        public string hardwareId { get; set; }
        public string branchId { get; set; }
    }
}
