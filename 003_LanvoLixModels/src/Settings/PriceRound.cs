/*
 * Maps settings.price_rounds and rounds a price to a multiple of Accuracy. It rounds down when
 * ToZero is true, which is the default, and up otherwise.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace LanvoLix.Models.Settings
{
  [Table("price_rounds", Schema = "settings")]
  public class PriceRound : VersionedEntity
  {
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public int Id { get; set; }
    public decimal Floor { get; set; }
    public decimal Accuracy { get; set; }
    /// <summary>
    /// Example with Accuracy 0.5 and price 12.30: the remainder is 0.30, so the result is 12.00
    /// with ToZero and 12.50 without. A price of 12.50 is returned unchanged. Accuracy 0 makes %
    /// throw DivideByZeroException.
    /// </summary>
    public decimal Round(decimal price)
    {
      decimal d = price % this.Accuracy;
      if (d == 0m)
      {
        return price;
      }
      if (this.ToZero)
      {
        return price - d;
      }
      return price - d + this.Accuracy;
    }
    public bool ToZero { get; set; } = true;
  }
}
