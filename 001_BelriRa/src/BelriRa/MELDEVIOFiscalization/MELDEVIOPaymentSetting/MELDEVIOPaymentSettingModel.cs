/*
 * Wraps the list of payment mappings that is written to and read from the settings file.
 */
using System.Collections.Generic;

namespace BelriRa.MELDEVIOFiscalization.MELDEVIOPaymentSetting
{
    public class MELDEVIOPaymentSettingModel
    {
        public List<MELDEVIOPaymentSettingItemModel> Items { get; set; }
    }
}
