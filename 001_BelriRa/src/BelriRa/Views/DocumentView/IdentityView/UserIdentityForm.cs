using DevExpress.XtraEditors;
using LanvoLix;
using LanvoLix.Models.UserAuthentification;
using System;
using System.Linq;

namespace BelriRa.Views.DocumentView.IdentityView
{
    /// <summary>
    /// Кассир подтверждает, кто принимает оплату: логин и пароль; после OK пользователь в User
    /// </summary>
    public class UserIdentityForm : XtraForm
    {
        public AppUser User { get; private set; }

        public UserIdentityForm()
        {
            Text = "Подтвердите пользователя";
            var login = DialogLayout.Row(this, "Пользователь", new TextEdit());
            var password = DialogLayout.Row(this, "Пароль", new TextEdit());
            password.Properties.PasswordChar = '*';
            DialogLayout.Buttons(this, () =>
            {
                using (var db = new QuameniaKassaContext())
                {
                    // The first user whose name matches exactly is taken.
                    var user = db.Users.FirstOrDefault(c => c.UserName == login.Text);
                    // An unknown user, an inactive user and a wrong password all give the same
                    // message.
                    if (user == null || !user.IsActive || !user.CheckPassword(password.Text))
                        throw new Exception("Неправильное имя пользователя или пароль!");
                    // Set only on success. After Cancel, User stays null.
                    User = user;
                }
            });
        }
    }
}
