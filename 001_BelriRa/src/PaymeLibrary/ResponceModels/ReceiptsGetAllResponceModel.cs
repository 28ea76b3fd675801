/*
 * Reply to ReceiptsGetAll; result is a list of ReceiptsGetAllResult entries and is null when the
 * key is absent.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PaymeLibrary.ResponceModels
{
    public class ReceiptsGetAllResponceModel
    {
        public string jsonrpc { get; set; }
        public int id { get; set; }
        public List<ReceiptsGetAllResult> result { get; set; }
    }
}
