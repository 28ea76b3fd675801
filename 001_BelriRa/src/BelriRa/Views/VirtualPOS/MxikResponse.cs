/*
 * Top-level reply deserialized from the code lookup service; Check requires code 200 and reads
 * data for the resolved code.
 */
using System.Collections.Generic;

namespace BelriRa.Views.VirtualPOS
{
    class MxikResponse
    {
        public int? code { get; set; }

        public MxikData data { get; set; }

        public List<MxikError> errors { get; set; }

        public string reason { get; set; }

        public bool? success { get; set; }
    }
}
