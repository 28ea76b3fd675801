using LanvoLix.Common;
using Newtonsoft.Json;
using System.IO;

namespace BelriRa.Managers
{
    /// <summary>
    /// Keeps a value as a JSON file; an encrypted file holds the JSON through StringCipher.
    /// </summary>
    internal static class FileManager
    {
        public static T Load<T>(string fileName, bool encrypted = false)
        {
            var text = File.ReadAllText(fileName);
            return JsonConvert.DeserializeObject<T>(encrypted ? StringCipher.DecryptString(text) : text);
        }

        public static void SaveToFile<T>(string fileName, T value, bool encrypted = false)
        {
            var text = JsonConvert.SerializeObject(value, Formatting.Indented);
            File.WriteAllText(fileName, encrypted ? StringCipher.EncryptString(text) : text);
        }
    }
}
