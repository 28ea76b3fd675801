/*
 * Carries a single product classification code as a plain result object.
 */
namespace BelriRa.Views.VirtualPOS
{
    public class GetMxikResult
    {
        public string ProductMxikCode { get; set; }
    }
}
