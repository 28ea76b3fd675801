namespace BelriRa.MELDEVIOFiscalization.TSFiscal
{
    /// <summary>
    /// ZReport info response
    /// </summary>
    public class ZReportInfoResponse
    {
		/// <summary>
		/// (YYYYMMDDHH[24]MI[59]SS[59]). Время подтверждения смены
		/// </summary>
		public string AcknowledgedTime { get; set; }
		/// <summary>
		/// (YYYYMMDDHH[24]MI[59]SS[59]). Время закрытия смены
		/// </summary>
		public string CloseTime { get; set; }
		/// <summary>
		/// первый номер чека
		/// </summary>
		public long FirstReceiptSeq { get; set; }
		/// <summary>
		/// последний номер чека
		/// </summary>
		public long LastReceiptSeq { get; set; }
		/// <summary>
		/// (YYYYMMDDHH[24]MI[59]SS[59]). Время открытия смены
		/// </summary>
		public string OpenTime { get; set; }
		/// <summary>
		/// Terminal id
		/// </summary>
		public string TerminalID { get; set; }
		/// <summary>
		/// Сумма всех операция по картам (чек по продаже товара или услуги) (сумма приведенных чеков)
		/// </summary>
		public AmountBlock TotalCard { get; set; }
		/// <summary>
		/// Сумма всех операции наличными (чек по продаже товара или услуги) (сумма приведенных чеков)
		/// </summary>
		public AmountBlock TotalCash { get; set; }
		/// <summary>
		/// Общее количество операции по возвратам товаров или услуг (количество приведенных чеков)
		/// </summary>
		public int TotalRefundCount { get; set; }
		/// <summary>
		/// Общее количество операции на продажу товаров или услуг (количество приведенных чеков)
		/// </summary>
		public int TotalSaleCount { get; set; }
		/// <summary>
		/// Сумма VAT (сумма приведенных чеков)
		/// </summary>
		public AmountBlock TotalVAT { get; set; }
		/// <summary>
		/// App serial number
		/// </summary>
		public string AppSerialNumber { get; set; }
	}
}
