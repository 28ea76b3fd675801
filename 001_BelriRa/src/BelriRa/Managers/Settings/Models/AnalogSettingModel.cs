/*
 * Pairs a list of item settings with an optional, nullable closing flag.
 */
using System.Collections.Generic;

namespace BelriRa.Managers.Settings.Models
{
    public class AnalogSettingModel
    {
        public bool? PreventClosing;

        public List<AnalogSettingItemModel> Items;
    }
}
