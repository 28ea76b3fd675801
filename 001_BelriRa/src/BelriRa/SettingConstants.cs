namespace BelriRa
{
    /// <summary>
    /// Keys of the single settings read with AppSettingsManager.GetSettingValue.
    /// </summary>
    public static class SettingConstants
    {
        /// <summary>The cashier may set the date of a customer's bank payment.</summary>
        public const string CAN_EDIT_DATE_IN_BANK_PAYMENT = "CAN_EDIT_DATE_IN_BANK_PAYMENT";
    }
}
