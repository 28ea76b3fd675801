/*
 * Shows a settings menu and decides when the window opens whether the one-time unlock button is
 * visible. Each other button builds a fresh dialog and waits for it to close. These handlers share
 * no state with each other. Only the unlock handler changes configuration: it sets the
 * UnlockOneTime flag on AppConfigManager.Model and saves it.
 */
using System;
using System.Windows.Forms;
using BelriRa.Views.Settings;
using BelriRa.OnlinePayment.Xazna;
using NordaRo.Helpers;

namespace BelriRa.Views.Settings
{
    public partial class SettingsMenuForm : BaseForm
    {
        /// <summary>
        /// Menu of settings dialogs; each button opens one modal form, and any exception goes to
        /// ShowError so the menu stays open.
        /// </summary>
        public SettingsMenuForm()
        {
            InitializeComponent();
            // Init runs before Model is read. Visibility is set only here, so after an unlock the
            // button stays shown until the menu is opened again.
            AppConfigManager.Init();
            btnUnlockOneTime.Visible = !AppConfigManager.Model.UnlockOneTime;
        }
            
        private void btnClickPassSettings_Click(object a, EventArgs b)
        {
            try
            {
                OnlinePayment.ClickPassSettingsForm frmClientPassSettings = new OnlinePayment.ClickPassSettingsForm();
                // ShowDialog blocks this handler until the dialog closes, and its result is not
                // checked.
                frmClientPassSettings.ShowDialog();
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }

        private void btnDatabaseSettings_Click(object a, EventArgs b)
        {
            try
            {
                DataBaseSettingsForm dataBaseSettingsForm = new DataBaseSettingsForm();
                dataBaseSettingsForm.ShowDialog();
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }

        private void btnPaymeGoSettings_Click(object a, EventArgs b)
        {
            try
            {
                OnlinePayment.PaymeGoSettingsForm frmPaymeGoSettings = new OnlinePayment.PaymeGoSettingsForm();
                frmPaymeGoSettings.ShowDialog();
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }

        private void btnUzumBankSettings_Click(object a, EventArgs b)
        {
            try
            {
                OnlinePayment.UzumBankSettingsForm frmUzumBankSettings = 
                    new OnlinePayment.UzumBankSettingsForm();
                frmUzumBankSettings.ShowDialog();
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }

        private void btnUnlockOneTime_Click(object a, EventArgs b)
        {
            try
            {
                // Init runs again before the flag is set, as in the constructor, so Model is
                // prepared before it is written.
                AppConfigManager.Init();
                AppConfigManager.Model.UnlockOneTime = true;
                // The change is kept only after Save succeeds; if it throws, ShowError runs and
                // no confirmation is shown.
                AppConfigManager.Save();
                MessageBox.Show(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(148198));
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }

        private void btnXaznaSettings_Click(object a, EventArgs b)
        {
            try
            {
                // This form comes from the imported Xazna namespace, while the other payment
                // dialogs are reached through OnlinePayment.
                XaznaSettingsForm xaznaSettingsFm = 
                    new XaznaSettingsForm();
                xaznaSettingsFm.ShowDialog();
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }
    }
}
