/*
 * Handles sign-in for the login view. It reads registration and branch data through an Entity
 * Framework context, enforces a lockout after repeated attempts, fills AppStateManager with the
 * session's domain, branch and user, and records the user's hardware id. Both login methods throw
 * an Exception with a user-facing message on any failed check, so callers learn the reason from
 * the message. Lockout state has two parts: the in-memory attempt counter and a file under
 * AppFiles that holds the serialized unlock time. BlockAppUntil writes that file and
 * GetAppUnlockTime reads it, both comparing against GetDatabaseTime.
 */
using Newtonsoft.Json;
using BelriRa;
using BelriRa.Helpers;
using BelriRa.Managers;
using LanvoLix;
using LanvoLix.Models;
using LanvoLix.Models.Settings;
using LanvoLix.Models.UserAuthentification;
using System;
using System.ComponentModel;
using System.Data.Entity.Migrations;
using System.IO;
using System.Linq;
using System.Windows;
using System.Security.Cryptography;

namespace BelriRa.Views.LoginView
{
    public class LoginViewModel : BaseViewModel
    {
        private string userName;
        private string password;
        /// <summary>
        /// Counts login calls on this instance only and is not persisted. It is reset to zero on a
        /// successful login or when a lock is written.
        /// </summary>
        private int loginAttempt;
        /// <summary>
        /// Set to 5 in the constructor and used twice: as the number of attempts allowed before a
        /// lock and as the lock length in minutes.
        /// </summary>
        private int loginAttempFails;
        private string lastLoginDocumentName;
        private string appLockedFileName;

        public LoginViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
            loginAttempFails = 5;
            // Both paths depend on the process's current directory, so the files move if the app
            // is started from elsewhere.
            lastLoginDocumentName = Environment.CurrentDirectory + "\\AppFiles\\lastLogin.json";
            appLockedFileName = Environment.CurrentDirectory + "\\AppFiles\\Locked.GeLuchUcha";

        }

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        /// <summary>
        /// Входит в приложение на основе логина и пароля
        /// </summary>
        public void LoginWithUserName()
        {
            //Входим в систему
            using (QuameniaKassaContext dbContext = new QuameniaKassaContext())
            {
                //Для начала ищем в конфиеруации пользователя и производим вхуд и сохраняем настройки в приложении

                //Ищем конфигурацию
                var regInfo = dbContext.RegiterInfos.FirstOrDefault();
                // Without a registration row there is no domain or branch id, so login cannot
                // continue.
                if (regInfo == null)
                {
                    throw new Exception("Ошибка конфигурации приложения!");
                }
                AppStateManager.Domain = regInfo.Login;
                // The stored token is decrypted to text and parsed as a Guid; Guid.Parse throws
                // FormatException if the text is not a Guid.
                AppStateManager.BranchId = Guid.Parse(LanvoLix.Common.StringCipher.DecryptString(regInfo.Token));

                // Takes the code of the first active record, or null when none is active.
                AppStateManager.QuameniaAPCode = dbContext.RenrirenUz.FirstOrDefault(c=>c.IsActive)?.Code;
                //Ищем учетку и авторизуемся.
                var branch = dbContext.Branchs.FirstOrDefault(c=>c.Id == AppStateManager.BranchId);
                if (branch == null)
                    throw new Exception("Филиал в бд не определен!");

                //Проверяем заблокировано ли приложение
                this.loginAttempt += 1;
                // Example: five calls fail at the password check, leaving the counter at 5. The
                // sixth call raises it to 6, which is more than 5, so a 5-minute lock is written
                // and the counter returns to 0.
                if(this.loginAttempt > this.loginAttempFails)
                {
                    BlockAppUntil(loginAttempFails);
                    this.loginAttempt = 0;
                }

                // GetAppUnlockTime returns the remaining lock time, or zero when there is no lock.
                // Any positive remainder blocks this attempt, even before the password is checked.
                var blockedUntil = GetAppUnlockTime();
                if (blockedUntil.TotalMinutes != 0) {
                    throw new Exception(string.Format("Приложение заблокировано из-за кол-во попыток входа. Приложение будет разблокированно в {0}", blockedUntil));
                }


                // Branch details are stored only after the lock check has passed.
                AppStateManager.BranchName = branch.name;
                AppStateManager.IsNoVat = branch.IsNoVat;
                AppStateManager.LicensedUntil = branch.LicensedUntil;
                AppStateManager.Branch = branch;

                //Дальше производим вход.
                var user = dbContext.Users.FirstOrDefault(c => c.UserName == this.UserName);
                if (user == null)
                    throw new Exception("Пользователь с таким именем не найден!");

                
                if (!user.IsActive)
                    throw new Exception("Учетная запись пользователя неактивна. Обращайтесь в головной офис!");

                // A wrong password throws here, before the counter reset below, so failed attempts
                // accumulate toward the lock.
                var passwordSuccess = user.CheckPassword(this.Password);
                if (!passwordSuccess)
                    throw new Exception("Неправильный пароль!");
                if (!user.HasAccessToBranch)
                {
                    throw new Exception("У пользователя нет привелегий для работы в текущем филиале. Обратитесь к системному администратору!");
                }
                //Сохраняем юзера.
                AppStateManager.User = user;

                //Сохраняем данные о компьютере
                var compUser = new UserComputer();

                compUser.UserId = user.Id;
                compUser.ComputerName = AppLicenseManager.HardwareId;

                // AddOrUpdate inserts or updates the entity matched by its key. SaveChanges then
                // commits it in the same context.
                dbContext.UserComputers.AddOrUpdate(compUser);

                dbContext.SaveChanges();

                // Reached only when every check passed, so the next failure starts counting from
                // zero.
                this.loginAttempt = 0;
            }
        }


        /// <summary>
        /// Входит в приложение на основе штрихкода
        /// </summary>
        ///<param name="qr_code"> код QR по которому происходит вход в приложение.</param>
        public void LoginWithBarcode(string qr_code)
        {
            //Входим в систему
            using (QuameniaKassaContext dbContext = new QuameniaKassaContext())
            {

                //Дальше производим вход.
                var user = dbContext.Users.FirstOrDefault(c => c.qrCode == qr_code);
                // In this path the user checks come before the counter increment, so an unknown
                // barcode is not counted as an attempt.
                if (user == null)
                    throw new Exception("Пользователь с таким именем не найден!");

                //Иф неактивен пользователь запрещаем вход
                if (!user.IsActive)
                    throw new Exception("Учетная запись пользователя неактивна. Обращайтесь в головной офис!");

                //Есть ли доступ к филиалу
                if (!user.HasAccessToBranch)
                {
                    throw new Exception("У пользователя нет привелегий для работы в текущем филиале. Обратитесь к системному администратору!");
                }
                //Сохраняем юзера.
                AppStateManager.User = user;

                //Получаем данные для дальнейшей авторизации
                var regInfo = dbContext.RegiterInfos.FirstOrDefault();
                if (regInfo == null)
                {
                    throw new Exception("Ошибка конфигурации приложения!");
                }

                //Проверяем заблокировано ли приложение
                this.loginAttempt += 1;
                // Uses the same threshold and lock rule as LoginWithUserName.
                if (this.loginAttempt > this.loginAttempFails)
                {
                    BlockAppUntil(loginAttempFails);
                    this.loginAttempt = 0;
                }

                var blockedUntil = GetAppUnlockTime();
                if (blockedUntil.TotalMinutes != 0)
                {
                    throw new Exception(string.Format("Приложение заблокировано из-за кол-во попыток входа. Приложение будет разблокированно в {0}", blockedUntil));
                }

                //Продолжаем авторизацию данных
                AppStateManager.Domain = regInfo.Login;
                // As in the name-based login, a token that does not decrypt to a Guid makes
                // Guid.Parse throw.
                AppStateManager.BranchId = Guid.Parse(LanvoLix.Common.StringCipher.DecryptString(regInfo.Token));

                //Ищем филиал и назначаем его как основной для работы.
                var branch = dbContext.Branchs.FirstOrDefault(c => c.Id == AppStateManager.BranchId);
                if (branch == null)
                    throw new Exception("Филиал в бд не определен!");

                AppStateManager.BranchName = branch.name;
                AppStateManager.IsNoVat = branch.IsNoVat;
                AppStateManager.Branch = branch;
                

                //Сохраняем данные о компьютере
                var compUser = new UserComputer();

                compUser.UserId = user.Id;
                compUser.ComputerName = AppLicenseManager.HardwareId;

                dbContext.UserComputers.AddOrUpdate(compUser);

                dbContext.SaveChanges();

                // Clears the attempt counter after a fully successful barcode login.
                this.loginAttempt = 0;
            }
        }

        /// <summary>
        /// Блокирует приложение на заданное количество минут.
        /// </summary>
        /// <param name="forMinuts">Кол-во минут для блокировки</param>
        public void BlockComputer(int forMinuts)
        {
            using (QuameniaKassaContext dbContext = new QuameniaKassaContext())
            {
                var datetime = GetDatabaseTime();
                // Math.Abs turns a negative minute count into a positive one.
                datetime = datetime.AddMinutes(Math.Abs(forMinuts));
                //Сохраняем данные о компьютере
                var compUser = new UserComputer();
                // Only the computer name is set on this entity before AddOrUpdate.
                compUser.ComputerName = AppLicenseManager.HardwareId;

                dbContext.UserComputers.AddOrUpdate(compUser);

                dbContext.SaveChanges();
            }
            
        }

        /// <summary>
        /// Проверяет заблокировано ли приложение
        /// </summary>
        public bool IsAppLocked()
        {
            
            using (QuameniaKassaContext dbContext = new QuameniaKassaContext())
            {
                string str = string.Empty;
                var dateNow = GetDatabaseTime();
                // On the first check, with no file yet, the current time is written. This creates
                // a lock that has already expired, and the method reports unlocked.
                if (!File.Exists(appLockedFileName))
                {

                    str = JsonConvert.SerializeObject(dateNow);
                    File.WriteAllText(appLockedFileName, str);

                    return false;
                }
                else
                {
                    str = File.ReadAllText(appLockedFileName);

                    var date = JsonConvert.DeserializeObject<DateTime>(str);

                    // Only a stored time later than the current time counts as locked. An equal
                    // time does not.
                    if (date > dateNow)
                    {
                        return true;
                    }
                }
                return false;
            }
            
        }

        /// <summary>
        /// Возвращает время разблокировки приложения
        /// </summary>
        public TimeSpan GetAppUnlockTime()
        {
            if (!File.Exists(appLockedFileName))
            {
                // A zero TimeSpan means not locked; callers test this through TotalMinutes.
                return new TimeSpan();
            }
            else
            {
                var dateNow = GetDatabaseTime();
                var lockedUntil = JsonConvert.DeserializeObject<DateTime>(File.ReadAllText(appLockedFileName));
                if(lockedUntil > dateNow)
                {
                    // Example: if the lock ends at 10:05 and the current time is 10:02, this
                    // returns 3 minutes.
                    return (lockedUntil - dateNow);
                }
            }
            // An expired lock also yields zero.
            return new TimeSpan();

        }

        /// <summary>
        /// Сохраняет дату разблокировки приложения
        /// </summary>
        /// <param name="minuts">кол-во минут блокировки</param>
        public void BlockAppUntil(int minuts)
        {
            var dateNow = GetDatabaseTime();
            // Starting one minute in the past makes the comparison below true when no file exists,
            // so a new lock gets written.
            var LockedUntil = dateNow.AddMinutes(-1);
            if (File.Exists(appLockedFileName))
            {
                 LockedUntil = JsonConvert.DeserializeObject<DateTime>(File.ReadAllText(appLockedFileName));
            }
            
            // An active lock is never extended. Example: with 10:05 stored and the current time
            // 10:02, nothing changes. At 10:07 with minuts = 5, the value 10:12 is written.
            if(dateNow > LockedUntil)
            {
                dateNow = dateNow.AddMinutes(minuts);

                var str = JsonConvert.SerializeObject(dateNow);

                File.WriteAllText(appLockedFileName, str);

            }
        }

        public void SaveLastLogin(string login)
        {
            // Writes the login as plain text and replaces any earlier content.
            File.WriteAllText(lastLoginDocumentName, login);
        }

        public string LastLogin()
        {
            if(File.Exists(lastLoginDocumentName))
                return File.ReadAllText(lastLoginDocumentName);
            // Returns an empty string when no login has been saved yet.
            return "";
        }
    }
}
