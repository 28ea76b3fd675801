/*
 * Sends HTTP requests with merchant headers and a time-based SHA-1 signature, and returns a JSON
 * reader over the response body. CallApi sets the Merchant-Id and Auth headers on the request.
 * GenerateAuthHeader builds Auth by joining the current Unix time to HeaderManager's secret key
 * and hashing the result with SignatureCalculator. Every call goes through one shared HttpClient.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
namespace ClickLibrary.Services
{
    public static class APIservice
    {
        static private HttpClient httpClient= new HttpClient();

        public static async Task<JsonTextReader> CallApi(HttpRequestMessage requestMessage)
        {
            // Clearing first drops any request headers the caller set, so only these two are sent.
            requestMessage.Headers.Clear();
            requestMessage.Headers.Add("Merchant-Id", HeaderManager.merchant_id);
            requestMessage.Headers.Add("Auth", GenerateAuthHeader());

            var responseMessage = await httpClient.SendAsync(requestMessage);
            // The reader is returned open over the response stream, and the caller must read and
            // dispose it.
            JsonTextReader jsonTextReader = new JsonTextReader(new System.IO.StreamReader(responseMessage.Content.ReadAsStreamAsync().Result));
            return jsonTextReader;
        }
        private static string GenerateAuthHeader()
        {
            // The same seconds string is both hashed and sent as the last header field.
            var timestamp = ((DateTimeOffset)DateTime.Now).ToUnixTimeSeconds().ToString();
            var hash = $"{timestamp}{HeaderManager.secret_key}";
            // Header form is user id:signature:timestamp.
            return $"{HeaderManager.merchant_user_id}:{SignatureCalculator(hash)}:{timestamp}";

        }
        private static string SignatureCalculator(string reqHash)
        {
            System.Security.Cryptography.SHA1 sha1 = SHA1.Create();
            sha1.ComputeHash(Encoding.ASCII.GetBytes(reqHash));
            if (sha1.Hash == null)
            {
                return string.Empty;
            }
            byte[] array = (byte[])sha1.Hash;
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            foreach (byte b in array)
            {
                // Each byte becomes two lowercase hex digits, so the 20-byte SHA-1 digest yields
                // 40 characters.
                builder.Append(b.ToString("x2"));
            }
            return builder.ToString();
        }
    }

}
