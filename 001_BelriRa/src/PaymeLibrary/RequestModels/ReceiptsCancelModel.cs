/*
 * Cancel request shape built on base_model, adding only the params block.
 */
namespace PaymeLibrary.RequestModels
{
    public class ReceiptsCancelModel: base_model
    {
        public ReceiptsCancelParamsModel @params { set; get; }
    }
}
