using DevExpress.XtraEditors;

namespace BelriRa.Views.UDS
{
    /// <summary>
    /// Настройки UDS (UdsSettingsViewModel): сохраняются по OK
    /// </summary>
    public class UDSSettingsForm : XtraForm
    {
        public UDSSettingsForm()
        {
            Text = "Настройки UDS";
            var viewModel = new UdsSettingsViewModel(this);
            viewModel.LoadSettings();
            // The editors hold the values loaded once when the form is built.
            var isEnabled = DialogLayout.Row(this, "Включен", new CheckEdit { Checked = viewModel.Model.IsEnabled });
            var companyId = DialogLayout.Row(this, "ID компании", new TextEdit { Text = viewModel.Model.CompanyId });
            var apiKey = DialogLayout.Row(this, "API ключ", new TextEdit { Text = viewModel.Model.APIKey });
            DialogLayout.Buttons(this, () =>
            {
                viewModel.Model.IsEnabled = isEnabled.Checked;
                viewModel.Model.CompanyId = companyId.Text;
                viewModel.Model.APIKey = apiKey.Text;
                viewModel.SaveSettings();
                // UdsManager keeps its own settings and HTTP client from its last ReInit; without
                // this call the old key stays in use.
                global::Managers.UDS.UdsManager.Manager.ReInit();
            });
        }
    }
}
