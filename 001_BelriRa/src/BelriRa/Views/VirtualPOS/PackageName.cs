/*
 * One package entry in a lookup reply, with names in several languages and a package type.
 */
namespace BelriRa.Views.VirtualPOS
{
    public class PackageName
    {
        public int? code { get; set; }
        public string mxikCode { get; set; }
        public string nameUz { get; set; }
        public string packageType { get; set; }
        public string nameRu { get; set; }
        public string nameLat { get; set; }
    }
}
