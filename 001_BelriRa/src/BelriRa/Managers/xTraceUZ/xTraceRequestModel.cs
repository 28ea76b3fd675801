/*
 * Body of a marking-code check. CheckStatusOnline fills codes with exactly one code, and the JSON
 * field name is the lower-case codes.
 */
using System.Collections.Generic;
using SYtxI70AoHUwMjp0EmY;

namespace BelriRa.Managers.xTraceUZ
{
    public class xTraceRequestModel
    {
        List<string> _codes;

        public List<string> codes
        {
            get { return _codes; }
            set { _codes = value; }
        }

        public xTraceRequestModel() : base()
        {
            XXTQFb0IK8ljZ3tfyDs.VbjPR1azf956s();
        }
    }
}
