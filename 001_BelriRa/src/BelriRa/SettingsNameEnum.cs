/*
 * Keys naming stored settings groups. Numbering starts at 1, so zero matches no member.
 */
namespace BelriRa
{
    public enum SettingsNameEnum    
    {
        ShiftSettings = 1,
        IdentityUserOnPayment = 2,
        DataBaseMaintenance = 3,
        IdentityUserOnDelay = 4,
        DMED = 5,
        AppUpdate = 6,
        SettingAnalogReplacement = 7,
        SettingVatOnSale = 8
    }
}
