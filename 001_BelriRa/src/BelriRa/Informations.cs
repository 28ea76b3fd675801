namespace BelriRa.Informations
{
    /// <summary>
    /// Texts of the main window's questions.
    /// </summary>
    internal static class Infos
    {
        public const string AutoOrderQuestion = "Включить автоматический заказ товаров, которых нет в остатке?";
        public const string AutoOrderCaption = "Автозаказ товаров";
    }
}
