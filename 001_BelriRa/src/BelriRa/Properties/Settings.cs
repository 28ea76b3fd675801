using System.Configuration;

namespace BelriRa.Properties
{
    /// <summary>
    /// User settings of the program, kept in the user's config file.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Address of the company's server (api/MoveOut and the like).
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("http://127.0.0.1:8085")]
        public string ServerUrl
        {
            get { return (string)this["ServerUrl"]; }
            set { this["ServerUrl"] = value; }
        }

        /// <summary>
        /// Fraction of a pack below which no loose pieces are shown.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0.001")]
        public decimal MinQuantity
        {
            get { return (decimal)this["MinQuantity"]; }
            set { this["MinQuantity"] = value; }
        }

        /// <summary>
        /// Tolerance, in packs, for stock and per-receipt limits on fractional quantities.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0.001")]
        public decimal QuantityGuard
        {
            get { return (decimal)this["QuantityGuard"]; }
            set { this["QuantityGuard"] = value; }
        }
    }
}
