namespace BelriRa.Informations
{
    /// <summary>
    /// Texts of the main window's questions.
    /// </summary>
    internal static class Infos
    {
        public const string QEvent0411 = "Включить автоматический заказ товаров, которых нет в остатке?";
        public const string QEvent0420 = "Автозаказ товаров";
    }
}
