/*
 * Holds a single string message read from an error body.
 */
namespace BelriRa.Views.DMED.Models
{
    public class TradeName404ErrorResponse
    {
        public string message { get; set; }
    }
}
