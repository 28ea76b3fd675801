using BelriRa.DataModels.Config;
using BelriRa.Views;
using DevExpress.XtraEditors;
using System;

namespace BelriRa.OnlinePayment
{
    /// <summary>
    /// Настройки оплаты Uzum Bank (MerchantSettingsViewModel): сохраняются по OK
    /// </summary>
    public class UzumBankSettingsForm : XtraForm
    {
        public UzumBankSettingsForm()
        {
            Text = "Настройки Uzum Bank";
            var viewModel = new MerchantSettingsViewModel(this);
            try
            {
                // Any failure of Load is ignored here, not only a missing file. The form then
                // shows whatever Settings held before.
                viewModel.Load();
            }
            catch (Exception)
            {
                // Файла настроек ещё нет: форма начинается с пустых настроек
            }
            // The editors are filled from this object, and OK writes back into the same object
            // before Save.
            var settings = viewModel.Settings;
            var isActive = DialogLayout.Row(this, "Включен", new CheckEdit { Checked = settings.IsActive });
            var merchantId = DialogLayout.Row(this, "Merchant ID", new TextEdit { Text = settings.MerchandId });
            var serviceId = DialogLayout.Row(this, "Service ID", new SpinEdit { Value = settings.MerchanrServiceId });
            var userId = DialogLayout.Row(this, "Service user ID", new TextEdit { Text = settings.MerchantServiceUserId });
            var secretKey = DialogLayout.Row(this, "Секретный ключ", new TextEdit { Text = settings.MerchantSecretKey });
            DialogLayout.Buttons(this, () =>
            {
                settings.IsActive = isActive.Checked;
                settings.MerchandId = merchantId.Text;
                // The decimal value is truncated toward zero. A value outside the long range
                // throws, and DialogLayout shows the message and keeps the form open.
                settings.MerchanrServiceId = (long)serviceId.Value;
                settings.MerchantServiceUserId = userId.Text;
                settings.MerchantSecretKey = secretKey.Text;
                // Save runs only after every field is copied. If it throws, the form stays open
                // with the message.
                viewModel.Save();
            });
        }
    }
}
