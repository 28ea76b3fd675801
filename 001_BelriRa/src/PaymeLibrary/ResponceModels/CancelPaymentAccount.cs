/*
 * One account entry with a name, title, value and main flag.
 */
namespace PaymeLibrary.ResponceModels
{
    public class CancelPaymentAccount
    {
        public string name { set; get; }
        public string title { set; get; }
        public string value { set; get; }
        public bool main { set; get; }
    }
}
