/*
 * Reply to the register call; Init installs Token as the bearer token.
 */
namespace BelriRa.Managers
{
    public class RegisterResponce : BaseRsponce
    {
        public string BranchName { get; set; }
        public string Token { get; set; }
    }
}
