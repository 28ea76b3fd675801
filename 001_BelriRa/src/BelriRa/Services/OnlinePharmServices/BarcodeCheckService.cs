/*
 * Asks the server whether one scanned code is valid for a product group, sending the code as a
 * single-item list and the group enum as its integer value.
 */
using System.Collections.Generic;

namespace BelriRa.Services.OnlinePharmServices
{
    internal static class BarcodeCheckService
    {
        public static ProductLabelCheckResponse CheckBarcode(string barcode, ProductLabelGroupTypeEnum groupId)
        {
            ProductLabelCheckRequest request = new ProductLabelCheckRequest()
            {
                codes = new List<string> { barcode },
                productGroupId = (int)groupId
            };
            return ApiClient.GetInstance().POST<ProductLabelCheckResponse>("/MarkedProduct/CheckCodes", request);
        }
    }
}
