namespace PaymeLibrary.RequestModels
{
    /// <summary>
    /// Paging arguments; from and to are Unix time, so the caller must use the same unit for both.
    /// </summary>
    public class ReceiptsGetAllParamsModel
    {
        /// <summary>
        /// Количество чеков в ответе
        /// </summary>
        public int count { set; get; }
        /// <summary>
        /// Начало периода в Unix-time
        /// </summary>
        public long from { set; get; }   
        
        /// <summary>
        /// offset
        /// </summary>
        public int offset { set; get; }
        /// <summary>
        /// Конец периода в Unix-time
        /// </summary>
        public long to { set; get; }
    }
}
