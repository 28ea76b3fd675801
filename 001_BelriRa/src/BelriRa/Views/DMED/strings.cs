namespace BelriRa.Views.DMED
{
    /// <summary>
    /// Тексты сообщений окон ДМЕД
    /// </summary>
    internal static class strings
    {
        internal static string qr_code_entered_incorrectly => "QR-код рецепта считан неверно, отсканируйте ещё раз";
    }
}
