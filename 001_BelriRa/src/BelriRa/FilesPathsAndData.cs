using System;

namespace BelriRa
{
    /// <summary>
    /// Files and folders the program keeps in its AppFiles folder.
    /// </summary>
    internal static class FilesPathsAndData
    {
        public static string PrintSetting => Environment.CurrentDirectory + "\\AppFiles\\PrintSetting.json";

        public static string LayoutFolder => Environment.CurrentDirectory + "\\AppFiles\\Layouts";
    }
}
