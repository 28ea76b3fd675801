/*
 * Request body holding one numeric product group id and the codes to check.
 */
using System.Collections.Generic;

public class ProductLabelCheckRequest
{
    public int productGroupId { get; set; }
    public List<string> codes { get; set; }
}
