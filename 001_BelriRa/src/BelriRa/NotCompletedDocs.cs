using System;
using System.Collections.Generic;

namespace BelriRa
{
    /// <summary>
    /// A document left unfinished on the server, shown blinking in the main menu.
    /// </summary>
    public class NotCompletedDocs
    {
        public Guid OwnerId { get; set; }
        public DocNormalType DocNormalType { get; set; }
        public LanvoLix.Models.DocType docType { get; set; }
        public List<object> items { get; set; } = new List<object>();
    }

    public enum DocNormalType
    {
        Sale,
        SaleReturn
    }
}
