namespace BelriRa.MELDEVIOFiscalization.TSFiscal
{
    /// <summary>
    /// Тип документа фискального накопителя, передаваемый при открытии и закрытии смены
    /// </summary>
    public enum FiscalReceiptType
    {
        /// <summary>Открытие смены</summary>
        OpenPOS = 1,
        /// <summary>Закрытие смены</summary>
        ClosePOS = 2
    }
}
