/// <summary>
/// One rejected code in a check response, with its message text.
/// </summary>
public class ProductLabelErrorCodeResponse
{
    public string code { get; set; }
    public string message { get; set; }
}
