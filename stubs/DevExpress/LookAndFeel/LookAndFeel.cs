// Stands in for DevExpress.LookAndFeel and DevExpress.UserSkins (skins), which no registry here serves.
using System;
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    /// <summary>The application's skin. The stand-in draws plain WinForms, so the skin never changes.</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public event EventHandler StyleChanged { add { } remove { } }
        public string SkinName { get; private set; }
        public string ActiveSvgPaletteName { get; private set; }
        public void SetSkinStyle(string skinName, string paletteName) { SkinName = skinName; ActiveSvgPaletteName = paletteName; }
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        public static void Register() { }
    }
}
