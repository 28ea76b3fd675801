namespace BelriRa.MELDEVIOFiscalization.TSFiscal
{
    /// <summary>
    /// Call log
    /// </summary>
	public class CallLog
    {
		/// <summary>
		/// At(дата и время, в котором выполняется вызов функции):
		/// </summary>
		public string At { get; set; }
		/// <summary>
		/// Function
		/// </summary>
		public string Function { get; set; }
		/// <summary>
		/// Message
		/// </summary>
		public string Message { get; set; }
    }
}
