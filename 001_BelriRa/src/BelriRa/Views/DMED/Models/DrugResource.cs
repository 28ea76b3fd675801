/*
 * Plain data holders for a paged drug list: the items, navigation links and paging counters, with
 * no logic of their own.
 */
using System.Collections.Generic;

namespace BelriRa.Views.DMED.Models
{
    public class DrugResource
    {
       public List<DrugItemResource> Data { get; set; }
       public Link Links { get; set; }
       public MetaResource Meta { get; set; }
    }

    public class MetaResource
    {
        /// <summary>
        /// Nullable, so an absent counter stays null rather than reading as zero.
        /// </summary>
        public int? current_page;
        public int? from;
        public int? last_page;
        public List<Link> links;
        public string path;
        public int? per_page;
        public int? to;
        public int? total;
    }
    
    public class Link
    {
        public string url;
        public string label;
        public bool active;
        public string first;
        public string last;
        public string prev;
        public string next;
    }
}
