/*
 * Trimmed label plus its group, as built by GetProductLabelInfoForAPI.
 */
using LanvoLix.Models;

public class ProductLabelInfoForAPI
{
    public string ProductLabel { get; set; }
    public ProductLabelGroupTypeEnum ProductType { get; set; }
}
