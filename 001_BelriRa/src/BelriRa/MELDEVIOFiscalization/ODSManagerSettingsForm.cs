using BelriRa.Views;
using DevExpress.XtraEditors;
using LanvoLix.Models.Documents.Sales;
using System;

namespace BelriRa.MELDEVIOFiscalization
{
    /// <summary>
    /// Настройки фискализации: включение и приложение фискализации; сохраняются по OK
    /// </summary>
    public class ODSManagerSettingsForm : XtraForm
    {
        public ODSManagerSettingsForm()
        {
            Text = "Настройки фискализации";
            var viewModel = new ODSManagerSettingsViewModel(this);
            var isEnable = DialogLayout.Row(this, "Фискализация включена", new CheckEdit { Checked = viewModel.Settings.IsEnable });
            var appType = DialogLayout.Row(this, "Приложение фискализации", new ComboBoxEdit());
            appType.Properties.Items.AddRange(Enum.GetValues(typeof(FiscalizationAppType)));
            appType.EditValue = viewModel.Settings.FiscalizationAppType;
            DialogLayout.Buttons(this, () =>
            {
                viewModel.Settings.IsEnable = isEnable.Checked;
                viewModel.Settings.FiscalizationAppType = (FiscalizationAppType)appType.EditValue;
                viewModel.Save();
            });
        }
    }
}
