/*
 * A login dialog that signs a user in either with a typed user name and password or with a scanned
 * barcode, and closes with DialogResult.OK on success. Its editors are bound through bindingSource
 * to a LoginView.LoginViewModel that the constructor creates, but the model becomes the binding's
 * data source only in OnShown. KeyPreview is on, so every keystroke passes through
 * LoginForm_KeyPress to a BarcodeHelper, which is given ShowNotification as its callback. The
 * _noKeyDown flag links the two paths and makes the login button click return early. After either
 * login succeeds, the user's name is saved for the next start.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanvoLix;
using BelriRa.Helpers;
using BelriRa.Managers;
using NordaRo.Helpers;
using DialogResult = System.Windows.Forms.DialogResult;
using MessageBox = System.Windows.Forms.MessageBox;

namespace BelriRa.Views
{
    public class LoginForm : BaseForm
    {
        private readonly LoginView.LoginViewModel model;

        private int _loadCount = 0;
        private BarcodeHelper _barcodeHelper;

        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.TextEdit textEditUserName;
        private DevExpress.XtraEditors.SimpleButton buttonLogin;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRoot;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemLogin;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemUserName;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceBottom;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceTop;
        private DevExpress.XtraLayout.SimpleLabelItem labelTitle;
        private DevExpress.XtraLayout.SimpleLabelItem labelFooter;
        private DevExpress.XtraEditors.TextEdit textEditPassword;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemPassword;
        private DevExpress.XtraLayout.SimpleSeparator separatorBottom;
        private BindingSource bindingSource;
        private DevExpress.XtraLayout.SimpleSeparator separatorTop;
        private DevExpress.XtraEditors.SimpleButton buttonSettings;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemSettings;

        public LoginForm()
        {
            InitializeComponent();

            model = new LoginView.LoginViewModel(this);

            // Prefills the user name with the last saved login, so OnShown moves focus straight to
            // the password box.
            model.UserName = model.LastLogin();
        }

        private void buttonLogin_Click(object a, EventArgs b)
        {
            try
            {
                // Counted on every click, including clicks that return early.
                _loadCount++;
                // AcceptButton makes Enter raise this click, so while the barcode path holds
                // _noKeyDown the typed login is skipped.
                if (_noKeyDown)
                {
                    return;
                }
                ShowLoadingPanel();

                // Pushes pending editor text into the model before LoginWithUserName reads it.
                bindingSource.EndEdit();

                model.LoginWithUserName();

                // Reached only if the login did not throw, and the name comes from
                // AppStateManager.User rather than the text box.
                model.SaveLastLogin(AppStateManager.User.UserName);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
                // The loading panel is closed only here, because on success the form closes
                // instead.
                CloseLoadingPanel();
                ex.ShowError();
            }
        }

        protected override void OnShown(EventArgs e)
        {
            // The model is attached after the constructor filled UserName, so the editors show
            // that value, and then the password is cleared.
            bindingSource.DataSource = model;
            textEditPassword.Text = string.Empty;
            if (!string.IsNullOrEmpty(textEditUserName.Text))
            {
                textEditPassword.Focus();
            }
            try
            {
                Text = "Логин" + AppLicenseManager.AppVersion;
            }
            catch (Exception e2)
            {
                e2.ShowError();
            }

            base.OnShown(e);
        }

        private void buttonSettings_DoubleClick(object a, EventArgs b)
        {
            try
            {
                var settingsMenuForm = new Settings.SettingsMenuForm();
                settingsMenuForm.ShowDialog();

                // Runs after the settings dialog closes, whatever its result.
                DbConnectionFactory.ReloadConfig();
            }
            catch (Exception e)
            {
                e.ShowError();
            }
        }

        private void LoginForm_KeyUp(object a, KeyEventArgs b)
        {
            if (b.KeyCode != Keys.Escape)
            {
                return;
            }
            Close();
        }

        private void LoginForm_Shown(object a, EventArgs b)
        {
            Activate();
        }

        /// <summary>
        /// Overwritten by each keypress with the helper's result and set by ShowNotification.
        /// </summary>
        private bool _noKeyDown = false;
        private void LoginForm_KeyPress(object a, KeyPressEventArgs b)
        {
            if (_barcodeHelper == null)
                _barcodeHelper = new BarcodeHelper(ShowNotification, 20);
            _noKeyDown = _barcodeHelper.KeyUp(b.KeyChar);

        }

        public void ShowNotification(string s)
        {
            try
            {
                // User Find
                _noKeyDown = true;
                ShowLoadingPanel();
                model.LoginWithBarcode(s);
                model.SaveLastLogin(AppStateManager.User.UserName);
                DialogResult = DialogResult.OK;

            }
            catch (Exception e)
            {
                // Cleared on failure so a typed login can run again.
                _noKeyDown = false;
                CloseLoadingPanel();

                e.ShowError();

            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns bindingSource, so disposing it releases the binding.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LoginForm));
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            buttonSettings = new DevExpress.XtraEditors.SimpleButton();
            textEditPassword = new DevExpress.XtraEditors.TextEdit();
            textEditUserName = new DevExpress.XtraEditors.TextEdit();
            buttonLogin = new DevExpress.XtraEditors.SimpleButton();
            layoutControlGroupRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutItemLogin = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceTop = new DevExpress.XtraLayout.EmptySpaceItem();
            labelTitle = new DevExpress.XtraLayout.SimpleLabelItem();
            labelFooter = new DevExpress.XtraLayout.SimpleLabelItem();
            layoutItemUserName = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItemPassword = new DevExpress.XtraLayout.LayoutControlItem();
            separatorBottom = new DevExpress.XtraLayout.SimpleSeparator();
            separatorTop = new DevExpress.XtraLayout.SimpleSeparator();
            layoutItemSettings = new DevExpress.XtraLayout.LayoutControlItem();
            bindingSource = new BindingSource(components);
            ((ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((ISupportInitialize)textEditPassword.Properties).BeginInit();
            ((ISupportInitialize)textEditUserName.Properties).BeginInit();
            ((ISupportInitialize)layoutControlGroupRoot).BeginInit();
            ((ISupportInitialize)layoutItemLogin).BeginInit();
            ((ISupportInitialize)emptySpaceBottom).BeginInit();
            ((ISupportInitialize)emptySpaceTop).BeginInit();
            ((ISupportInitialize)labelTitle).BeginInit();
            ((ISupportInitialize)labelFooter).BeginInit();
            ((ISupportInitialize)layoutItemUserName).BeginInit();
            ((ISupportInitialize)layoutItemPassword).BeginInit();
            ((ISupportInitialize)separatorBottom).BeginInit();
            ((ISupportInitialize)separatorTop).BeginInit();
            ((ISupportInitialize)layoutItemSettings).BeginInit();
            ((ISupportInitialize)bindingSource).BeginInit();
            SuspendLayout();
            // 
            // layoutControl
            // 
            layoutControl.Controls.Add(buttonSettings);
            layoutControl.Controls.Add(textEditPassword);
            layoutControl.Controls.Add(textEditUserName);
            layoutControl.Controls.Add(buttonLogin);
            layoutControl.Dock = DockStyle.Fill;
            layoutControl.Location = new Point(0, 0);
            layoutControl.Name = "layoutControl";
            layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(721, 0, 650, 400);
            layoutControl.Root = layoutControlGroupRoot;
            layoutControl.Size = new Size(441, 179);
            layoutControl.TabIndex = 0;
            layoutControl.Text = "layoutControl";
            // 
            // buttonSettings
            // 
            buttonSettings.ImageOptions.Image = (Image)resources.GetObject("buttonSettings.ImageOptions.Image");
            buttonSettings.Location = new Point(407, 12);
            buttonSettings.Name = "buttonSettings";
            buttonSettings.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            buttonSettings.Size = new Size(22, 22);
            buttonSettings.StyleController = layoutControl;
            buttonSettings.TabIndex = 7;
            buttonSettings.ToolTip = "Настройки";
            buttonSettings.DoubleClick += buttonSettings_DoubleClick;
            // 
            // textEditPassword
            // 
            textEditPassword.DataBindings.Add(new Binding("EditValue", bindingSource, "Password", true));
            textEditPassword.Location = new Point(185, 90);
            textEditPassword.Name = "textEditPassword";
            textEditPassword.Properties.PasswordChar = '#';
            textEditPassword.Size = new Size(244, 26);
            textEditPassword.StyleController = layoutControl;
            textEditPassword.TabIndex = 6;
            // 
            // textEditUserName
            // 
            textEditUserName.DataBindings.Add(new Binding("EditValue", bindingSource, "UserName", true));
            textEditUserName.Location = new Point(185, 60);
            textEditUserName.Name = "textEditUserName";
            textEditUserName.Size = new Size(244, 26);
            textEditUserName.StyleController = layoutControl;
            textEditUserName.TabIndex = 5;
            // 
            // buttonLogin
            // 
            buttonLogin.Location = new Point(329, 143);
            buttonLogin.MaximumSize = new Size(100, 0);
            buttonLogin.Name = "buttonLogin";
            buttonLogin.Size = new Size(100, 24);
            buttonLogin.StyleController = layoutControl;
            buttonLogin.TabIndex = 4;
            buttonLogin.Text = "Войти";
            buttonLogin.Click += buttonLogin_Click;
            // 
            // layoutControlGroupRoot
            // 
            layoutControlGroupRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroupRoot.GroupBordersVisible = false;
            layoutControlGroupRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                layoutItemLogin,
                emptySpaceBottom,
                emptySpaceTop,
                labelTitle,
                labelFooter,
                layoutItemUserName,
                layoutItemPassword,
                separatorBottom,
                separatorTop,
                layoutItemSettings
            });
            layoutControlGroupRoot.Name = "Root";
            layoutControlGroupRoot.Size = new Size(441, 179);
            layoutControlGroupRoot.TextVisible = false;
            // 
            // layoutItemLogin
            // 
            layoutItemLogin.Control = buttonLogin;
            layoutItemLogin.Location = new Point(317, 131);
            layoutItemLogin.Name = "layoutItemLogin";
            layoutItemLogin.Size = new Size(104, 28);
            layoutItemLogin.TextSize = new Size(0, 0);
            layoutItemLogin.TextVisible = false;
            // 
            // emptySpaceBottom
            // 
            emptySpaceBottom.AllowHotTrack = false;
            emptySpaceBottom.Location = new Point(0, 108);
            emptySpaceBottom.Name = "emptySpaceBottom";
            emptySpaceBottom.Size = new Size(421, 22);
            emptySpaceBottom.TextSize = new Size(0, 0);
            // 
            // emptySpaceTop
            // 
            emptySpaceTop.AllowHotTrack = false;
            emptySpaceTop.Location = new Point(0, 27);
            emptySpaceTop.Name = "emptySpaceTop";
            emptySpaceTop.Size = new Size(421, 21);
            emptySpaceTop.TextSize = new Size(0, 0);
            // 
            // labelTitle
            // 
            labelTitle.AllowHotTrack = false;
            labelTitle.Location = new Point(0, 0);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new Size(395, 26);
            labelTitle.Text = "Вход в систему";
            labelTitle.TextSize = new Size(161, 19);
            // 
            // labelFooter
            // 
            labelFooter.AllowHotTrack = false;
            labelFooter.Location = new Point(0, 131);
            labelFooter.Name = "labelFooter";
            labelFooter.Size = new Size(317, 28);
            labelFooter.Text = "Штрих-код пользователя";
            labelFooter.TextSize = new Size(161, 19);
            // 
            // layoutItemUserName
            // 
            layoutItemUserName.Control = textEditUserName;
            layoutItemUserName.Location = new Point(0, 48);
            layoutItemUserName.Name = "layoutItemUserName";
            layoutItemUserName.Size = new Size(421, 30);
            layoutItemUserName.Text = "Пользователь";
            layoutItemUserName.TextSize = new Size(161, 19);
            // 
            // layoutItemPassword
            // 
            layoutItemPassword.Control = textEditPassword;
            layoutItemPassword.Location = new Point(0, 78);
            layoutItemPassword.Name = "layoutItemPassword";
            layoutItemPassword.Size = new Size(421, 30);
            layoutItemPassword.Text = "Пароль";
            layoutItemPassword.TextSize = new Size(161, 19);
            // 
            // separatorBottom
            // 
            separatorBottom.AllowHotTrack = false;
            separatorBottom.Location = new Point(0, 130);
            separatorBottom.Name = "separatorBottom";
            separatorBottom.Size = new Size(421, 1);
            // 
            // separatorTop
            // 
            separatorTop.AllowHotTrack = false;
            separatorTop.Location = new Point(0, 26);
            separatorTop.Name = "separatorTop";
            separatorTop.Size = new Size(421, 1);
            // 
            // layoutItemSettings
            // 
            layoutItemSettings.Control = buttonSettings;
            layoutItemSettings.Location = new Point(395, 0);
            layoutItemSettings.Name = "layoutItemSettings";
            layoutItemSettings.Size = new Size(26, 26);
            layoutItemSettings.TextSize = new Size(0, 0);
            layoutItemSettings.TextVisible = false;
            // 
            // bindingSource
            // 
            bindingSource.DataSource = typeof(LoginView.LoginViewModel);
            // 
            // LoginForm
            // 
            AcceptButton = buttonLogin;
            AutoScaleDimensions = new SizeF(9F, 19F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(441, 179);
            Controls.Add(layoutControl);
            IconOptions.Icon = (Icon)resources.GetObject("LoginForm.IconOptions.Icon");
            KeyPreview = true;
            Name = "LoginForm";
            ShowInTaskbar = true;
            Text = "Логин";
            Shown += LoginForm_Shown;
            KeyPress += LoginForm_KeyPress;
            KeyUp += LoginForm_KeyUp;
            ((ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ((ISupportInitialize)textEditPassword.Properties).EndInit();
            ((ISupportInitialize)textEditUserName.Properties).EndInit();
            ((ISupportInitialize)layoutControlGroupRoot).EndInit();
            ((ISupportInitialize)layoutItemLogin).EndInit();
            ((ISupportInitialize)emptySpaceBottom).EndInit();
            ((ISupportInitialize)emptySpaceTop).EndInit();
            ((ISupportInitialize)labelTitle).EndInit();
            ((ISupportInitialize)labelFooter).EndInit();
            ((ISupportInitialize)layoutItemUserName).EndInit();
            ((ISupportInitialize)layoutItemPassword).EndInit();
            ((ISupportInitialize)separatorBottom).EndInit();
            ((ISupportInitialize)separatorTop).EndInit();
            ((ISupportInitialize)layoutItemSettings).EndInit();
            ((ISupportInitialize)bindingSource).EndInit();
            ResumeLayout(false);
        }
    }

}
