using System;
using System.Collections.Generic;

namespace BelriRa.MELDEVIOFiscalization.TSFiscal
{
    /// <summary>
    /// Error responce
    /// </summary>
	public class ErrorResponce
    {
		/// <summary>
		/// Call log
		/// </summary>
		public List<CallLog> CallLog { get; set; }
		/// <summary>
		/// Next подсказка для обработки ошибки.
		/// </summary>
		public string Next { get; set; }
		/// <summary>
		/// Reason - текст ошибки
		/// </summary>
		public string Reason { get; set; }
		/// <summary>
		/// Type
		/// </summary>
		public string Type { get; set; }
    }
}
