namespace PaymeLibrary.RequestModels
{
    /// <summary>
    /// Receipt display options; not referenced by the client methods.
    /// </summary>
    public class Branding
    {
        /// <summary>
        /// Логотип (только при просмотре чека)
        /// </summary>
        public string logo { set; get; }

        /// <summary>
        /// Заголовок чека
        /// </summary>
        public string title { set; get; }

        /// <summary>
        /// Стиль заголовка предупреждения. По умолчанию зеленый стиль, если указаны другие стили доступные стили: red, green, blue
        /// </summary>
        public string __style__warning { set; get; }

        /// <summary>
        /// Заголовок предупреждения
        /// </summary>
        public string warning { set; get; }
    }
}
