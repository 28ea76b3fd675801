/*
 * Pairs one label code with a sales-document label status.
 */
using LanvoLix.Models.Documents.Sales;

public class ProductLabelModel
{
    public string Code { get; set; }
    public ProductLabelStatus ProductLabelStatus { get; set; }
}
