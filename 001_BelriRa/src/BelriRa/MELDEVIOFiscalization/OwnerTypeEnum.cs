/*
 * Byte-backed kind of owner business, each with an Uzbek Description label.
 */
using System.ComponentModel;

namespace BelriRa.MELDEVIOFiscalization
{
    public enum OwnerTypeEnum : byte
    {
        [Description("Sotib olish va sotish")]
        buyingAndSelling = 0,

        [Description("Ishlab chiqaruvchi")]
        producer = 1,

        [Description("Xizmat ko‘rsatuvchi")]
        serviceProvider = 2
    }
}
