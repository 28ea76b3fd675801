/*
 * Settings returned by the backend for the marking-code service. ConfigureAuthentication uses tin
 * as given and decrypts apiKey with the current user's Id as key. expiresOn is nullable, so a
 * missing date deserializes to null.
 */
using System;
using SYtxI70AoHUwMjp0EmY;

namespace BelriRa.Managers.xTraceUZ
{
    public class xTraceSettingsResponse
    {
        string _tin;

        public string tin
        {
            get { return _tin; }
            set { _tin = value; }
        }

        DateTime? _expiresOn;

        public DateTime? expiresOn
        {
            get { return _expiresOn; }
            set { _expiresOn = value; }
        }

        string _apiKey;

        public string apiKey
        {
            get { return _apiKey; }
            set { _apiKey = value; }
        }

        public xTraceSettingsResponse() : base()
        {
            XXTQFb0IK8ljZ3tfyDs.VbjPR1azf956s();
        }
    }
}
