/*
 * Carries sales-list filter settings: an optional user and whether deleted sales load.
 */
using System;

namespace BelriRa.Views.SaleView
{
  public class SaleListFilterModel
  {
    public static string FileName = "FilteredFile";
    public Guid? UserId { get; set; }
    public bool IsLoadDeletedSales { get; set; }
  }
}
