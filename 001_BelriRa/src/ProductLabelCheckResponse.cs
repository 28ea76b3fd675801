/*
 * Check outcome in three lists; own and foreign codes share one detail type.
 */
using System.Collections.Generic;

public class ProductLabelCheckResponse
{
    public List<ProductLabelForeignCodeResponse> myCodes { get; set; }
    public List<ProductLabelForeignCodeResponse> foreignCodes { get; set; }
    public List<ProductLabelErrorCodeResponse> errorCodes { get; set; }
}
