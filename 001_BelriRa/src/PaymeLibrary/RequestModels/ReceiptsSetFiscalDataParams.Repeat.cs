using System.ComponentModel.DataAnnotations;

namespace PaymeLibrary.RequestModels
{
    /// <summary>
    /// Receipt id plus the fiscal data to attach to it.
    /// </summary>
    public class ReceiptsSetFiscalDataParams
    {
        /// <summary>
        /// Идентификатор чека
        /// </summary>
        public string id { set; get; }
        /// <summary>
        /// Фискальные данные
        /// </summary>
        public ReceiptsSetFiscalDataRequestFiscalData fiscal_data { set; get; }
    }
}
