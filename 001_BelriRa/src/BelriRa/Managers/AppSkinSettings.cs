/*
 * Plain settings holder for skin, palette, font and compact mode, which defaults to off.
 */
namespace BelriRa.Managers
{
    public class AppSkinSettings
    {
        public string SkinName { get; set; }
        public string Palette { get; set; }
        public bool CompactMode { get; set; } = false;
        public float FontSize { get; set; }
        public string FontName { get; set; }
    }
}
