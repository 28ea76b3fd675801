/*
 * Coordinates stored as decimals; ToReceipt never sets Receipt.Location.
 */
namespace MELDEVIO.CashApp.Logics.Models
{
    public class Location
    {
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
    }

}
