namespace BelriRa.MELDEVIOFiscalization.TSFiscal
{
    /// <summary>
    /// Extra information
    /// </summary>
	public class ExtraInfo
    {
		/// <summary>
		/// Tax Payer Identification Number
		/// </summary>
		public string TIN { get; set; }
		/// <summary>
		/// Hash Of Personal Number
		/// </summary>
		public string PINFL { get; set; }
		/// <summary>
		/// Phone number
		/// </summary>
		public string PhoneNumber { get; set; }
		/// <summary>
		/// Car number
		/// </summary>
		public string CarNumber { get; set; }
		/// <summary>
		/// QR payment ID
		/// </summary>
		public string QRPaymentID { get; set; }
		/// <summary>
		/// QR payment provider
		/// </summary>
		public ushort? QRPaymentProvider { get; set; }
        /// <summary>
        /// Добавленная сумма в чек с карты (только для операци обналичивание)
        /// </summary>
        public long? CashedOutFromCard { get; set; }
        /// <summary>
        /// Тип карты
        /// </summary>
        public byte CardType { get; set; }
        /// <summary>
        /// Последние четыре цифры карты при применении карты в чеке(только для операци обналичивание)
        /// </summary>
        public string CardNumber { get; set; }
		/// <summary>
		/// ID оплаты QR кода
		/// </summary>
        public string PPTID { get; set; }
    }
}
