using Newtonsoft.Json;

namespace PaymeLibrary.ResponceModels
{
    /// <summary>
    /// Describes one account entry. Because value is typed object, any JSON type deserializes
    /// there.
    /// </summary>
    public class ReceiptsGetAllAccount
    {
        public string name { get; set; }
        public ReceiptsGetAllTitle title { get; set; }
        public object value { get; set; }
        public bool main { get; set; }
    }
}
