/*
 * Login request body that ApiManager.Authorize serializes. The property names are lower-case, so
 * the JSON fields are userName and password as written.
 */
using SYtxI70AoHUwMjp0EmY;

namespace BelriRa.Managers
{
    public class LoginInfo
    {
        string _userName;

        public string userName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        string _password;

        public string password
        {
            get { return _password; }
            set { _password = value; }
        }

        public LoginInfo() : base()
        {
            XXTQFb0IK8ljZ3tfyDs.VbjPR1azf956s();
        }
    }
}
