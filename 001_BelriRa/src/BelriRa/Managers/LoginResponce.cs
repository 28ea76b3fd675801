/*
 * Login reply that adds the user name and token to the base status fields. ApiManager.Authorize
 * uses Token as the Authorization header only when StatusCode is 0.
 */
using SYtxI70AoHUwMjp0EmY;

namespace BelriRa.Managers
{
    public class LoginResponce : BaseRsponce
    {
        string _userName;

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        string _token;

        public string Token
        {
            get { return _token; }
            set { _token = value; }
        }

        public LoginResponce() : base()
        {
            XXTQFb0IK8ljZ3tfyDs.VbjPR1azf956s();
        }
    }
}
