/*
 * Builds an HttpClient for the UDS service from these settings: the base address comes from
 * BaseUrl, which has no default and must hold an absolute URI, and the client gets a default Basic
 * authorization header.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Security.Cryptography;
namespace Managers.UDS
{
    public class UdsOptions
    {
        public string ApiToken { get; set; } = string.Empty;
        public string CompanyId { get; set; } = string.Empty;
        public string BaseUrl { get; set; } 
    }

    public static class UdsHttpClientFactory
    {
        public static HttpClient Create(UdsOptions options)
        {
            var client = new HttpClient
            {
                BaseAddress = new Uri(options.BaseUrl)
            };

            // The credentials are joined as CompanyId:ApiToken, then UTF-8 encoded and Base64
            // encoded.
            var authValue = Convert.ToBase64String(
                Encoding.UTF8.GetBytes($"{options.CompanyId}:{options.ApiToken}"));

            client.DefaultRequestHeaders.Authorization =
                new AuthenticationHeaderValue("Basic", authValue);

            return client;
        }
    }
}
