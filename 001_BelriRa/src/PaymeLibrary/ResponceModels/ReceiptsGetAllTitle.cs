using Newtonsoft.Json;

namespace PaymeLibrary.ResponceModels
{
    /// <summary>
    /// Holds one title's text in three languages, keyed ru, uz and en.
    /// </summary>
    public class ReceiptsGetAllTitle
    {
        public string ru { get; set; }
        public string uz { get; set; }
        public string en { get; set; }
    }
}
