using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace CydaLor.Common
{
    /// <summary>
    /// Decrypts a string encrypted with a pass phrase: base64 of a 16-byte salt, a 16-byte IV and the
    /// AES-256-CBC cipher text, the key derived from the pass phrase and the salt (PBKDF2, 1000 rounds).
    /// </summary>
    public static class DotNet46CompatibleStringCrypt
    {
        public static string Decrypt(string cipherText, string passPhrase)
        {
            var all = Convert.FromBase64String(cipherText);
            using (var key = new Rfc2898DeriveBytes(passPhrase, all.Take(16).ToArray(), 1000))
            using (var aes = Aes.Create())
            {
                aes.Key = key.GetBytes(32);
                aes.IV = all.Skip(16).Take(16).ToArray();
                using (var decryptor = aes.CreateDecryptor())
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(all, 32, all.Length - 32));
            }
        }
    }
}
