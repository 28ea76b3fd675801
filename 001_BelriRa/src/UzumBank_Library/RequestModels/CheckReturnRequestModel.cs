/*
 * Holds a single operation id as a string.
 */
namespace UzumBank_Library.RequestModels
{
    public class CheckReturnRequestModel
    {
        public string operationId { get; set; }
    }
}
