/*
 * Encrypts strings with AES into Base64 text and back, using one key from a static property and a
 * fixed zero-filled IV. EncryptString writes the text through a CryptoStream into memory and
 * Base64-encodes the result. DecryptString reverses each step in turn, so only output of
 * EncryptString made under the same key decodes.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace LanvoLix.Common
{
    internal static class StringCipher
    {
        private static string key { get; set; } = "REPLACE_WITH_32_BYTE_SECRET_KEY!";
        // Encrypt a string
        public static string EncryptString(string plainText)
        {
            // Create a buffer with zeroes
            byte[] iv = new byte[16];

            byte[] encrypted;

            using (Aes aesAlg = Aes.Create())
            {
                // The key's UTF-8 bytes must number 16, 24 or 32, or this assignment throws.
                aesAlg.Key = Encoding.UTF8.GetBytes(key);
                aesAlg.IV = iv;

                ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream((Stream)msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        using (StreamWriter swEncrypt = new StreamWriter((Stream)csEncrypt))
                        {
                            swEncrypt.Write(plainText);
                        }

                        // Read only after the writer is disposed, which flushes the final padded
                        // block. With the default PKCS7 padding, 5 bytes of text become 16 bytes,
                        // which is 24 Base64 characters.
                        encrypted = msEncrypt.ToArray();
                    }
                }
            }

            // Return the encrypted text
            return Convert.ToBase64String(encrypted);
        }

        // Decrypt a string
        public static string DecryptString(string cipherText)
        {
            // Create a buffer with zeroes
            byte[] iv = new byte[16];
            // Throws FormatException when cipherText is not valid Base64.
            byte[] encrypted = Convert.FromBase64String(cipherText);

            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = Encoding.UTF8.GetBytes(key);
                aesAlg.IV = iv;

                ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                using (MemoryStream msDecrypt = new MemoryStream(encrypted))
                {
                    using (CryptoStream csDecrypt = new CryptoStream((Stream)msDecrypt, decryptor, CryptoStreamMode.Read))
                    {
                        // A different key or altered bytes usually fail the padding check and
                        // throw CryptographicException here.
                        using (StreamReader srDecrypt = new StreamReader((Stream)csDecrypt))
                        {
                            // Read and return the decrypted bytes from the memory stream
                            return srDecrypt.ReadToEnd();
                        }
                    }
                }
            }
        }
    }


}
