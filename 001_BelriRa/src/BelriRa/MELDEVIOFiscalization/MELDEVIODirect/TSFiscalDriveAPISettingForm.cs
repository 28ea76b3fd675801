/*
 * Loads the settings through a view model, which becomes the data source of the designer's outer
 * binding source so that the editors bind to its Model. The protocol radio buttons are not bound;
 * the constructor fills them from IsV4Protocol after Load, and saving copies the choice back. Save
 * closes the form only when no exception is thrown. The test button checks the URL text with one
 * of two managers, chosen by protocol.
 */
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword

using DevExpress.XtraEditors;
using BelriRa.MELDEVIOFiscalization.TSFiscal;
using System;
using System.Windows.Forms;
using NordaRo.Helpers;

namespace BelriRa.MELDEVIOFiscalization.MELDEVIODirect
{
    public partial class TSFiscalDriveAPISettingForm : BaseForm
    {
        TSFiscalDriveAPISettingsViewModel _viewModel;
        TSFiscalDriveAPISettingsModel _model;
        
        public TSFiscalDriveAPISettingForm()
        {
            InitializeComponent();

            _viewModel = new TSFiscalDriveAPISettingsViewModel(this);
            // Replaces the view model type set by the designer with the live instance, so the
            // bindings see real values before Load runs.
            this.baseModelBindingSource.DataSource = _viewModel;
            _viewModel.Load();

            rbV4Protocol.Checked = _viewModel.Model.IsV4Protocol;
            rbV3Protocol.Checked = !_viewModel.Model.IsV4Protocol;
        }

        public TSFiscalDriveAPISettingsModel Model 
        { 
            get 
            { 
                return _model;  
            } 
            set 
            { 
                _model = value;
            } 
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits pending editor input into the model before it is saved.
                this.baseModelBindingSource.EndEdit();
                _viewModel.Model.IsV4Protocol = rbV4Protocol.Checked;
                _viewModel.Save();
                this.Close();
            }
            catch (Exception exc)
            {
                exc.ShowError();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {

        }

        private void btnTestUrl_Click(object sender, EventArgs e)
        {
            try
            {
                // Tests the text typed in the URL box, which may not be saved yet. Each branch
                // resets its manager's settings before creating a new manager for the check.
                if(rbV4Protocol.Checked)
                {
                    TSFiscalManager.ResetSettings();
                    new TSFiscalManager().CheckStatus(editUrl.Text);
                    XtraMessageBox.Show("Тест пройден", "Статус", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    FiscalizationManager.ResetManagers();
                    new FiscalizationManager().CheckConnection(editUrl.Text);
                    XtraMessageBox.Show("Тест пройден", "Статус", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }         
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(exc.Message);
            }
        }
    }
}
