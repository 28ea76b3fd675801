// Stands in for DevExpress.LookAndFeel and DevExpress.UserSkins (skins), which no registry here serves.
using System;
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    /// <summary>The chosen skin and palette by name; the stand-in draws plain WinForms and only keeps the names.</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        string skinName = "Basic", paletteName = "";
        public string SkinName { get => skinName; set { skinName = value; StyleChanged?.Invoke(this, EventArgs.Empty); } }
        public void SetSkinStyle(string skin, string palette) { paletteName = palette ?? ""; SkinName = skin; }
        public event EventHandler StyleChanged;
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        public static void Register() { }
    }
}
