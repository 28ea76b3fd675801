/*
 * Holds two string tags, source and owner, attached to a receipt result.
 */
namespace PaymeLibrary.ResponceModels
{
    public class ReceiptsGetAllMeta
    {
        public string source { get; set; }
        public string owner { get; set; }
    }
}
