using Newtonsoft.Json;

namespace PaymeLibrary.ResponceModels
{
    /// <summary>
    /// Holds one type label in two languages, keyed ru and uz.
    /// </summary>
    public class ReceiptsGetAllType
    {
        public string ru { get; set; }
        public string uz { get; set; }
    }
}
