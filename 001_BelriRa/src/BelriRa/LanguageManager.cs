namespace BelriRa
{
    /// <summary>
    /// Texts of the program's messages, in the current language.
    /// </summary>
    public static class LanguageManager
    {
        public static Language Language { get; } = new Language();
    }

    public class Language
    {
        public string ErrorGet { get; set; } = "Не удалось получить данные с сервера";
        public string SuccessOperationMsg { get; set; } = "Операция выполнена успешно";
        public string SuccessOperationTitle { get; set; } = "Успешно";
        public string ExpirationMessageText { get; set; } = "Срок действия цифрового сертификата истекает через {0} дн.";
        public string GppCertificateExpiredMessageText { get; set; } = "Срок действия цифрового сертификата истёк {0:dd.MM.yyyy}";
    }
}
