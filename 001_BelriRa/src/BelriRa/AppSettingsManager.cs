/*
 * Stores application settings as indented JSON strings in the Settings table, one row per key, and
 * reads them back by deserializing that JSON. The typed getters read a model under its enum key
 * through Load. When no row exists they build a default model, and most of them save it with Save,
 * so later reads find the stored row. Each read or write opens and disposes its own database
 * context from KassaContextFactory. One shared instance is reached through Manager, while
 * GetSettingValue is static and takes a raw string key.
 */
using Newtonsoft.Json;
using LanvoLix;
using LanvoLix.Models.Settings;
using BelriRa.Managers.Settings;
using BelriRa.Managers.Settings.Models;
using System;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace BelriRa
{
    public class AppSettingsManager
    {
        /// <summary>
        /// Created on the first read of Manager and then kept for the rest of the process; nothing
        /// resets it.
        /// </summary>
        private static AppSettingsManager _manager;
        public static AppSettingsManager Manager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_manager == null)
                {
                    _manager = new AppSettingsManager();
                }
                return _manager;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AppSettingsManager()
        {

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save(SettingsNameEnum key, object value)
        {
            // The whole model is serialized, so a later Load<T> of the same key needs a type whose
            // JSON shape matches. Indentation only changes the stored text.
            string sValue = JsonConvert.SerializeObject(value, Formatting.Indented);
            using (QuameniaKassaContext ctx = KassaContextFactory.CreateContext())
            {
                Setting setting = new Setting();
                // The stored key is the enum member's name, e.g. SettingsNameEnum.DMED becomes
                // "DMED", which is the same string Load compares against.
                setting.Key = key.ToString();
                setting.Value = sValue;

                // AddOrUpdate inserts the row or overwrites the existing row with the same entity
                // key, so repeated saves replace the earlier value instead of adding rows.
                ctx.Settings.AddOrUpdate(setting);
                ctx.SaveChanges();
            }
        }

        /// <summary>
        /// A single setting stored under its own key (see SettingConstants); default(T) when it
        /// was never stored.
        /// </summary>
        public static T GetSettingValue<T>(string key)
        {
            using (QuameniaKassaContext ctx = KassaContextFactory.CreateContext())
            {
                // The key is compared exactly as given, unlike Load, which converts an enum. A
                // value written through Save can be read here by passing the enum member's name as
                // a string.
                var setting = ctx.Settings.FirstOrDefault(x => x.Key == key);
                return setting == null ? default(T) : JsonConvert.DeserializeObject<T>(setting.Value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private T Load<T>(SettingsNameEnum key) where T : class
        {
            Setting setting = null;
            using (QuameniaKassaContext ctx = KassaContextFactory.CreateContext())
            {
                // The row is fetched while the context is open. Its Value string is deserialized
                // after the context is disposed, which needs no further database access.
                setting = ctx.Settings.FirstOrDefault(x => x.Key == key.ToString());
            }

            // A missing row returns null, since T is a class. Each typed getter below treats null
            // as the signal to create defaults.
            if (setting == null) return default(T);

            T result = JsonConvert.DeserializeObject<T>(setting.Value);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShiftSettingModel GetShiftSettings()
        {
            ShiftSettingModel result = Load<ShiftSettingModel>(SettingsNameEnum.ShiftSettings);
            // On a database without this row, the default below is built and saved, so every later
            // call returns the stored row instead.
            if(result == null)
            {
                result = new ShiftSettingModel();
                result.MaxShiftHour = 0;     //поставлил для того, чтобы напоминание о закрытии смены показывало не чачсте
                result.ShiftByUser = false;  //поставлил для того, чтобы не парить кассира по поводу его действий, почему сразу не закрыл прошлую смену
                Save(SettingsNameEnum.ShiftSettings, result);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IdentityUserOnPaymentModel GetIdentityUserOnPaymentSettings()
        {
            IdentityUserOnPaymentModel result = Load<IdentityUserOnPaymentModel>(SettingsNameEnum.IdentityUserOnPayment);
            if (result == null)
            {
                result = new IdentityUserOnPaymentModel();
                result.RequiredOnPayment = false;
                Save(SettingsNameEnum.IdentityUserOnPayment, result);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IdentityUserOnDelayModel GetIdentityUserOnDelaySettings()
        {
            IdentityUserOnDelayModel result = Load<IdentityUserOnDelayModel>(SettingsNameEnum.IdentityUserOnDelay);
            if (result == null)
            {
                result = new IdentityUserOnDelayModel();
                result.RequiredOnDelay = false;
                Save(SettingsNameEnum.IdentityUserOnDelay, result);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DMEDModel GetDMEDSettings()
        {
            DMEDModel result = Load<DMEDModel>(SettingsNameEnum.DMED);
            if (result == null)
            {
                result = new DMEDModel();
                result.Enable = false;
                Save(SettingsNameEnum.DMED, result);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AppdateSettingsModel GetAppUpdateSettings()
        {
            AppdateSettingsModel result = Load<AppdateSettingsModel>(SettingsNameEnum.AppUpdate);
            if (result == null)
            {
                // Both dates start at the database server's current time, read through a new view
                // model, not the local clock.
                DateTime curr = new Views.BaseViewModel().GetDatabaseTime();
                result = new AppdateSettingsModel();
                result.POSUpdateAfteDate = curr;
                result.SyncUpdateAfteDate = curr;
                Save(SettingsNameEnum.AppUpdate, result);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AnalogSettingModel GetAnalogSettings()
        {
            AnalogSettingModel result = Load<AnalogSettingModel>(SettingsNameEnum.SettingAnalogReplacement);
            if (result == null)
            {
                result = new AnalogSettingModel();
                result.PreventClosing = false;
                result.Items = new List<AnalogSettingItemModel>();
                // Three default categories, ordered 1 to 3 by SortOrder, are each shown from every
                // source and each block closing. The top-level PreventClosing stays false.
                result.Items.Add(new AnalogSettingItemModel
                {
                    Category = AnalogCategory.Analog,
                    PreventClosing = true,
                    SortOrder = 1,
                    ViewSource = AnalogViewSource.All,
                });
                result.Items.Add(new AnalogSettingItemModel
                {
                    Category = AnalogCategory.Zamena,
                    PreventClosing = true,
                    SortOrder = 2,
                    ViewSource = AnalogViewSource.All,
                });
                result.Items.Add(new AnalogSettingItemModel
                {
                    Category = AnalogCategory.Phamrgroup,
                    PreventClosing = true,
                    SortOrder = 3,
                    ViewSource = AnalogViewSource.All,
                });
                Save(SettingsNameEnum.SettingAnalogReplacement, result);
            }
            return result;
        }    

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SettingVatOnSaleModel GetSettingVatOnSale()
        {
            SettingVatOnSaleModel result = Load<SettingVatOnSaleModel>(SettingsNameEnum.SettingVatOnSale);
            // Unlike the other getters, this default is not saved. Each call made while the row is
            // missing returns a new model with Vat null.
            if(result == null)
            {
                result = new SettingVatOnSaleModel()
                {
                    Vat = null
                };
            }
            return result;
        }
    }
}
