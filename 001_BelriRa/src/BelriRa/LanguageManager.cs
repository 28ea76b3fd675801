namespace BelriRa
{
    /// <summary>
    /// Тексты сообщений программы на текущем языке (русский)
    /// </summary>
    internal static class LanguageManager
    {
        public static LanguageStrings Language { get; } = new LanguageStrings();
    }

    internal class LanguageStrings
    {
        public string ErrorGet => "Не удалось получить данные с сервера";
        public string SuccessOperationMsg => "Операция выполнена успешно";
        public string SuccessOperationTitle => "Успешно";
        public string ExpirationMessageText => "Срок действия сертификата GPP истекает через {0} дн. Продлите сертификат, осталось {1} дн.";
        public string GppCertificateExpiredMessageText => "Срок действия сертификата GPP истёк {0:dd.MM.yyyy}. Продлите сертификат (истёк {1:dd.MM.yyyy}).";
    }
}
