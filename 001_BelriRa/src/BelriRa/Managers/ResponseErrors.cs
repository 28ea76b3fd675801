/*
 * Error block of a backend reply. GeneralErrors may be null and holds plain messages that
 * GetAllMessage joins one per line.
 */
using SYtxI70AoHUwMjp0EmY;

namespace BelriRa.Managers
{
    public class ResponseErrors
    {
        string[] _generalErrors;

        public string[] GeneralErrors
        {
            get { return _generalErrors; }
            set { _generalErrors = value; }
        }

        public ResponseErrors() : base()
        {
            XXTQFb0IK8ljZ3tfyDs.VbjPR1azf956s();
        }
    }
}
