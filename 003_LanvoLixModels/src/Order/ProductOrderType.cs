/*
 * How a product order was created. Manual is 0 and the default, and Auto is 1.
 */
namespace LanvoLix.Models.Order
{
    public enum ProductOrderType
    {
        Manual = 0,
        Auto = 1
    }
}
