namespace BelriRa.MELDEVIOFiscalization.TSFiscal
{
    /// <summary>
    /// Amount block
    /// </summary>
	public class AmountBlock
    {
        /// <summary>
        /// Продажного чека сумма прихода
        /// </summary>
        public long Sale { get; set; }
		/// <summary>
		/// Возвратного чека сумма расхода
		/// </summary>
		public long Refund { get; set; }
	}
}
