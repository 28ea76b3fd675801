/*
 * Result of CheckProductLabel: recognition flag plus detected type, which defaults to Null.
 */
using LanvoLix.Models;

public class IsProductLabelModel
{
    public bool IsProductLabel { get; set; }
    public ProductLabelProductType ProductType { get; set; } = ProductLabelProductType.Null;
}
