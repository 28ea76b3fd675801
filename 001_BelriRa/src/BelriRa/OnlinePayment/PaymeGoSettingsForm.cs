/*
 * Edits the PaymeGo settings held by a view model, which the controls reach through two chained
 * binding sources. When the form is shown, it runs a connection test and enables the credential
 * group only if the settings are active. The checkbox toggles that group. Save commits the edits,
 * saves and closes.
 */
using System;
using System.Windows.Forms;
using BelriRa.OnlinePayment;
using NordaRo.Helpers;

namespace BelriRa.OnlinePayment
{
    public partial class PaymeGoSettingsForm : BaseForm
    {
        private readonly PaymeGo.PaymeGoSettingsViewModel _viewModel;

        public PaymeGoSettingsForm()
        {
            InitializeComponent();
            _viewModel = new PaymeGo.PaymeGoSettingsViewModel(this);
            // Replaces the design-time type with this instance, so bindings read and write
            // _viewModel.
            SettingsBindingSource.DataSource = _viewModel;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Pending control edits are pushed into the view model before Save runs.
                SettingsBindingSource.EndEdit();
                VM_prices_settingsSubNkmTerminalBindingSource.EndEdit();
                _viewModel.Save();
                // If any step throws, the error is shown and the form stays open.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }
        
        private void PaymeGoSettingsForm_Shown(object sender, EventArgs e)
        {
            try
            {
                _viewModel.TestConnection();
                HiddenLayout.Enabled = _viewModel.Settings.IsActive;
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }
        
        private void IsActive_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox value is committed first, so IsActive already holds the new state when
            // read.
            SettingsBindingSource.EndEdit();
            VM_prices_settingsSubNkmTerminalBindingSource.EndEdit();
            HiddenLayout.Enabled = _viewModel.Settings.IsActive;
        }
    }
}
