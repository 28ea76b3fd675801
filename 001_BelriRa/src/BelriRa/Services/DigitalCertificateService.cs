/*
 * Builds a reminder message about the current user's certificate expiry, counting whole days from
 * today to the stored expiration date; the int cast truncates fractional days.
 */
using System;

namespace BelriRa.Services
{
    internal class DigitalCertificateService
    {
        public static DigitalCertificateExpirationDateModel CheckExpirationDate()
        {
            DigitalCertificateExpirationDateModel model = new DigitalCertificateExpirationDateModel();
            if (AppStateManager.User?.GppCertificateExpirationDate.HasValue == false)
                return model;

            var day = (int)(AppStateManager.User?.GppCertificateExpirationDate - DateTime.Today)?.TotalDays;
            string message = string.Format(LanguageManager.Language.ExpirationMessageText, day, day);

            // Warns at exactly 30, 20 or 10 days left and on every day from 7 down to 1; since &&
            // binds before ||, 8 or 15 days gives no message.
            if (day == 30 || day == 20 || day == 10 || day < 8 && (AppStateManager.User?.GppCertificateExpirationDate - DateTime.Today)?.TotalDays >= 1)
            {
                model.Message = message;
            }

            // Zero or fewer days replaces any warning with the expired text.
            if (day <= 0)
                model.Message = $"{string.Format(LanguageManager.Language.GppCertificateExpiredMessageText, model.ExpirationDate, model.ExpirationDate)}";

            return model;
        }
    }

    internal class DigitalCertificateExpirationDateModel
    {
        public DateTime ExpirationDate { get; set; }
        public string Message { get; set; }
    }
}
