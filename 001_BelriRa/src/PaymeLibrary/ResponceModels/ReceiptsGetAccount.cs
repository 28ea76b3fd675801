/*
 * Holds an account entry as plain name, title and value strings, without validation.
 */
namespace PaymeLibrary.ResponceModels
{
    public class ReceiptsGetAccount
    {
        public string name { get; set; }
        public string title { get; set; }
        public string value { get; set; }
    }
}
