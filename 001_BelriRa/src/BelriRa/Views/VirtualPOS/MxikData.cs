/*
 * Holds a lookup reply's payload; Check treats a data code of -1 or -2 as a failed lookup.
 */
using System.Collections.Generic;

namespace BelriRa.Views.VirtualPOS
{
    class MxikData
    {
        public string mxikCode { get; set; }

        public int code { get; set; }

        public string isActive { get; set; }

        public List<PackageName> packageNames { get; set; }
    
    }
}
