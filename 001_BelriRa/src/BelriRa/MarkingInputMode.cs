namespace BelriRa
{
    /// <summary>
    /// Режим ввода кодов маркировки
    /// </summary>
    public enum MarkingInputMode
    {
        /// <summary>
        /// Не показывать
        /// </summary>
        DoNotShow = 0,

        /// <summary>
        /// Всегда показывать
        /// </summary>
        AlwaysShow = 1,

        /// <summary>
        /// Показывать, если товар промаркирован
        /// </summary>
        ShowIfMarked = 2
    }
}
