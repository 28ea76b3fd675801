using System;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LanvoLix.Common;

namespace BelriRa.Views.Settings
{
    /// <summary>
    /// Connection to the database: writes DbCon.txt encrypted as DbConnectionFactory reads it, and
    /// DbMig.txt when the schema should follow the model (automatic migrations).
    /// </summary>
    public class DataBaseSettingsForm : XtraForm
    {
        /// <summary>
        /// These are relative paths, so both files resolve against the current directory of the
        /// process.
        /// </summary>
        private const string ConFile = "DbCon.txt";
        private const string MigFile = "DbMig.txt";
        private readonly TextEdit tbServer = new TextEdit(), tbPort = new TextEdit(), tbDatabase = new TextEdit(), tbUser = new TextEdit(), tbPassword = new TextEdit();
        private readonly CheckEdit chkMigration = new CheckEdit();
        private readonly SimpleButton btnSave = new SimpleButton();

        public DataBaseSettingsForm()
        {
            Text = "Настройки базы данных";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(360, 250);
            var row = 0;
            foreach (var (caption, edit) in new[] { ("Сервер", tbServer), ("Порт", tbPort), ("База данных", tbDatabase), ("Пользователь", tbUser), ("Пароль", tbPassword) })
            {
                Controls.Add(new LabelControl { Text = caption, Left = 12, Top = 15 + row * 30 });
                edit.SetBounds(130, 12 + row++ * 30, 215, 22);
                Controls.Add(edit);
            }
            tbPassword.Properties.PasswordChar = '*';
            chkMigration.Text = "Обновлять структуру базы (автомиграция)";
            chkMigration.SetBounds(12, 165, 330, 22);
            btnSave.Text = "Сохранить";
            btnSave.SetBounds(245, 210, 100, 28);
            btnSave.Click += OnBtnSaveClick;
            Controls.Add(chkMigration);
            Controls.Add(btnSave);

            // The Host and Port defaults show only when DbCon.txt is absent; assigning
            // ConnectionString replaces every key, the defaults included.
            var builder = new DbConnectionStringBuilder { ["Host"] = "127.0.0.1", ["Port"] = "5432" };
            if (File.Exists(ConFile))
                builder.ConnectionString = StringCipher.DecryptString(File.ReadAllText(ConFile));
            // A key absent from the stored string shows as an empty field.
            string Value(string key) => builder.TryGetValue(key, out var v) ? Convert.ToString(v) : "";
            tbServer.Text = Value("Host");
            tbPort.Text = Value("Port");
            tbDatabase.Text = Value("Database");
            tbUser.Text = Value("Username");
            tbPassword.Text = Value("Password");
            // Only the existence of DbMig.txt matters; its content is never read here.
            chkMigration.Checked = File.Exists(MigFile);
        }

        private void OnBtnSaveClick(object sender, EventArgs e)
        {
            var builder = new DbConnectionStringBuilder
            {
                ["Host"] = tbServer.Text,
                ["Port"] = tbPort.Text,
                ["Database"] = tbDatabase.Text,
                ["Username"] = tbUser.Text,
                ["Password"] = tbPassword.Text
            };
            // A fresh builder is written, so any key the earlier file held beyond these five is
            // dropped.
            File.WriteAllText(ConFile, StringCipher.EncryptString(builder.ConnectionString));
            if (chkMigration.Checked)
                File.WriteAllText(MigFile, "");
            else
                File.Delete(MigFile);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
