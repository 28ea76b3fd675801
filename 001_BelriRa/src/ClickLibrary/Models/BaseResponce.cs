namespace ClickLibrary.Models
{
    /// <summary>
    /// Базовый ответ для методов API
    /// </summary>
    public class BaseResponce
    {
        /// <summary>
        /// Код ошибки
        /// </summary>
        public int error_code { get; set; }

        /// <summary>
        /// Содержит описание ошибки (код ошибки)
        /// </summary>
        public string error_note { get; set; }
    }
}
