/*
 * Per-code detail record used for both the own and foreign lists of a check response. It carries
 * ownership, status, group and error data for one requested code.
 */
using LanvoLix.Models;
using System;

public class ProductLabelForeignCodeResponse
{
    public string RequestedCis { get; set; }
    public string OwnerInn { get; set; }
    public string OwnerName { get; set; }
    public string Status { get; set; }
    public string PackageType { get; set; }
    /// <summary>
    /// Uses the same group enum that GetProductGroup returns, while ProductGroup is free text.
    /// </summary>
    public ProductLabelGroupTypeEnum ProductGroupId { get; set; }
    public string ProductGroup { get; set; }
    public string Gtin { get; set; }
    public string ProductionSerialNumber { get; set; }
    public DateTime? ExpirationDate { get; set; } = null;
    public string ErrorMessage { get; set; }
    public string ErrorCode { get; set; }
}
