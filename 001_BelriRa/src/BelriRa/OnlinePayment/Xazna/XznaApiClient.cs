/*
 * Sends payment operations to a remote HTTP service. Each call serializes a request object to
 * JSON, RSA-encrypts it with the key held in settings, and wraps the Base64 ciphertext with the
 * merchant id in an envelope that POST sends as JSON. POST blocks until the reply arrives, writes
 * the request and reply to one JSON log file, throws with the reply body on a non-success status,
 * and otherwise deserializes the reply. One static HttpClient is shared by all client instances:
 * only the first construction sets its base address, but every construction replaces its
 * authorization header. The remaining classes are plain property holders serialized by
 * Newtonsoft.Json.
 */
using LanvoLix.Common;
using Newtonsoft.Json;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using BelriRa.Views;
using BelriRa.MELDEVIO.MultiKassa;
using PAMPSLBLgyTTDNc4uTc;
using System;
using System.ComponentModel;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

namespace BelriRa.OnlinePayment.Xazna
{
	/// <summary>
	/// Configuration read by XznaApiClient. Login and Password feed the authorization header, and
	/// merchandId goes into every envelope unencrypted. secretKey must be Base64 of a DER
	/// SubjectPublicKeyInfo holding an RSA key, because that is how the encryption step parses it.
	/// </summary>
	public class XaznaSettings
	{
		private bool isActive;

		private string merchantIdValue;

		private string secretKeyValue;

		private string login;

		private string password;

		public bool IsActive
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return isActive;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				isActive = value;
			}
		}

		public string merchandId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return merchantIdValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				merchantIdValue = value;
			}
		}

		public string secretKey
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return secretKeyValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				secretKeyValue = value;
			}
		}

		public string Login
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return login;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				login = value;
			}
		}

		public string Password
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return password;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				password = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public XaznaSettings()
		{
		}
	}
}
namespace BelriRa.OnlinePayment.Xazna
{
	public class XznaApiClient
	{
		/// <summary>
		/// Static, so every XznaApiClient shares one connection pool, base address and set of
		/// default headers; assigning it from outside replaces all of them.
		/// </summary>
		public static HttpClient httpClient;

		private XaznaSettings currentSettings;

		/// <summary>
		/// Only used when the shared client is first created; a later instance's value does not
		/// change the existing BaseAddress.
		/// </summary>
		private string baseUrl;

		public XaznaSettings Settings
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return currentSettings;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				currentSettings = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public XznaApiClient(XaznaSettings settings)
		{
			baseUrl = pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(153146);
			Settings = settings;
			// The null check means the client is created once per process; relative paths passed
			// to POST resolve against the base address fixed here.
			if (httpClient == null)
			{
				httpClient = new HttpClient();
				httpClient.BaseAddress = new Uri(baseUrl);
			}
			// Login and password are joined with a separator string, then UTF-8 encoded, then
			// Base64 encoded to form the header parameter.
			string credentials = Convert.ToBase64String(Encoding.UTF8.GetBytes(settings.Login + pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(21994) + settings.Password));
			// Assigned on every construction, so requests from every instance send the credentials
			// of the most recently built client.
			httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(23314), credentials);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PaymentResponse Payment(string otp, long amount)
		{
			// The whole payload is encrypted as one RSA block, so its JSON must fit the size limit
			// described at EncryptToBase64. DateTime.Now.Ticks counts 100-nanosecond intervals, so
			// the transaction id is a decimal string of about 18 digits that grows with local
			// time.
			string data = XaznaCryptoBase64Key.EncryptToBase64(new XaznaPaymentRequest
			{
				amount = amount,
				otpData = otp,
				transactionId = DateTime.Now.Ticks.ToString()
			}, Settings.secretKey);
			// The envelope carries the merchant id in clear next to the ciphertext.
			XaznaRequest content = new XaznaRequest
			{
				merchantId = Settings.merchandId,
				data = data
			};
			return POST<PaymentResponse>(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(153218), content);
		}

		/// <summary>
		/// Takes a path relative to the shared base address and any serializable body; T is the
		/// type the reply JSON is mapped onto.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal T POST<T>(string query, object content)
		{
			// The log folder sits under the application's base directory and is created on first
			// use.
			string logFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(153266));
			if (!Directory.Exists(logFolder))
			{
				Directory.CreateDirectory(logFolder);
			}
			string requestJson = JsonConvert.SerializeObject(content, Newtonsoft.Json.Formatting.Indented);
			StringContent stringContent = new StringContent(requestJson, Encoding.UTF8, pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(21924));
			// Each call writes a new log file named by the current local time in a fixed format.
			string fileName = DateTime.Now.ToString(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(153288));
			string logPath = Path.Combine(logFolder, fileName + pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(153330));
			// .Result blocks the calling thread until the reply arrives; a transport failure
			// surfaces here as an AggregateException, before anything is logged.
			HttpResponseMessage httpResponseMessage = httpClient.PostAsync(query, stringContent).Result;
			string responseJson = httpResponseMessage.Content.ReadAsStringAsync().Result;
			// Both bodies are parsed back into JSON objects so they nest in the log instead of
			// appearing as escaped strings. A reply that is not valid JSON makes this parse throw
			// before the log is written. The query parameters entry is filled only when the path
			// contains the tested string.
			var log = new
			{
				Request = new
				{
					Method = pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(142594),
					Url = httpClient.BaseAddress?.ToString() + query,
					Date = DateTimeOffset.Now,
					StatusCode = (int)httpResponseMessage.StatusCode
				},
				Query = new
				{
					Parameters = query.Contains(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(153354)) ? query.Split('?')[1] : null
				},
				Body = new
				{
					Request = JsonConvert.DeserializeObject(requestJson),
					Response = JsonConvert.DeserializeObject(responseJson)
				}
			};
			// The log is written before the status check, so failed calls are recorded too.
			File.WriteAllText(logPath, JsonConvert.SerializeObject(log, Newtonsoft.Json.Formatting.Indented), Encoding.UTF8);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				// The exception message is the raw reply body, which lets callers show or inspect
				// the server's error.
				throw new Exception(responseJson);
			}
			return JsonConvert.DeserializeObject<T>(responseJson);
		}

		/// <summary>
		/// Builds the same envelope as Payment, but the encrypted payload carries only the payment
		/// id; CancelPayment below differs only in the path it posts to.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PaymentResponse CheckPayment(string paymentId)
		{
			string data = XaznaCryptoBase64Key.EncryptToBase64(new PaymentCheckRequest
			{
				paymentId = paymentId
			}, Settings.secretKey);
			XaznaRequest content = new XaznaRequest
			{
				merchantId = Settings.merchandId,
				data = data
			};
			return POST<PaymentResponse>(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(153360), content);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PaymentResponse CancelPayment(string paymentId)
		{
			string data = XaznaCryptoBase64Key.EncryptToBase64(new PaymentCheckRequest
			{
				paymentId = paymentId
			}, Settings.secretKey);
			XaznaRequest content = new XaznaRequest
			{
				merchantId = Settings.merchandId,
				data = data
			};
			return POST<PaymentResponse>(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(153416), content);
		}

		/// <summary>
		/// Adds the QR link to the payload; the other steps match CheckPayment.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PaymentResponse PayByQr(string paymentId, string qrUrl)
		{
			string data = XaznaCryptoBase64Key.EncryptToBase64(new PaymentCheckRequest
			{
				paymentId = paymentId,
				qrUrl = qrUrl
			}, Settings.secretKey);
			XaznaRequest content = new XaznaRequest
			{
				merchantId = Settings.merchandId,
				data = data
			};
			return POST<PaymentResponse>(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(153464), content);
		}
	}
	/// <summary>
	/// Turns the Base64 key string from settings into RSA parameters and encrypts JSON payloads for
	/// XznaApiClient.
	/// </summary>
	public static class XaznaCryptoBase64Key
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string EncryptToBase64(object payload, string secretKeyBase64)
		{
			string s = JsonConvert.SerializeObject(payload);
			byte[] bytes = Encoding.UTF8.GetBytes(s);
			RSAParameters parameters = GetRsaParameters(secretKeyBase64);
			using (RSACryptoServiceProvider rSACryptoServiceProvider = new RSACryptoServiceProvider())
			{
				rSACryptoServiceProvider.ImportParameters(parameters);
				// fOAEP false selects PKCS#1 v1.5 padding, which takes 11 bytes of overhead. With
				// a 2048-bit key the modulus is 256 bytes, so the UTF-8 JSON may be at most 256 −
				// 11 = 245 bytes; a longer payload makes Encrypt throw a CryptographicException.
				return Convert.ToBase64String(rSACryptoServiceProvider.Encrypt(bytes, fOAEP: false));
			}
		}

		/// <summary>
		/// Decodes the Base64 to DER, reads it as an X.509 SubjectPublicKeyInfo, builds a
		/// BouncyCastle key, and converts that to .NET RSAParameters. A key of another algorithm
		/// fails the cast with an InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static RSAParameters GetRsaParameters(string publicKeyBase64)
		{
			return DotNetUtilities.ToRSAParameters((RsaKeyParameters)PublicKeyFactory.CreateKey(SubjectPublicKeyInfo.GetInstance(Convert.FromBase64String(publicKeyBase64))));
		}
	}
	/// <summary>
	/// Performs the same JSON-then-RSA encryption as XaznaCryptoBase64Key, but takes the key as PEM
	/// text and uses the platform RSA.Create implementation.
	/// </summary>
	public static class RsaEncryptHelper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string EncryptToBase64(object data, string publicKeyPem)
		{
			// Serialize object to JSON
			string jsonPayload = JsonConvert.SerializeObject(data);
			byte[] dataBytes = Encoding.UTF8.GetBytes(jsonPayload);

			using (RSA rsa = RSA.Create())
			{
				// PemReader returns whatever object the PEM block holds; the cast requires a block
				// holding an RSA public key.
				RsaKeyParameters publicKey = (RsaKeyParameters)new Org.BouncyCastle.OpenSsl.PemReader(new StringReader(publicKeyPem)).ReadObject();
				rsa.ImportParameters(DotNetUtilities.ToRSAParameters(publicKey));
				// Pkcs1 padding matches fOAEP false above and has the same size limit.
				byte[] encryptedData = rsa.Encrypt(dataBytes, RSAEncryptionPadding.Pkcs1);
				return Convert.ToBase64String(encryptedData);
			}
		}
	}
}
namespace BelriRa.OnlinePayment.Xazna
{
	/// <summary>
	/// The outer envelope posted by every client call, with the merchant id in clear and the Base64
	/// ciphertext in data. Newtonsoft uses the property names as written for the JSON keys.
	/// </summary>
	public class XaznaRequest
	{
		private string merchantIdValue;

		private string dataValue;

		public string merchantId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return merchantIdValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				merchantIdValue = value;
			}
		}

		public string data
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return dataValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				dataValue = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public XaznaRequest()
		{
		}
	}
}
namespace BelriRa.OnlinePayment.Xazna
{
	/// <summary>
	/// The inner payment payload, encrypted before sending; amount is serialized as a JSON integer
	/// and transactionId as a string.
	/// </summary>
	public class XaznaPaymentRequest
	{
		private string otpDataValue;

		private long amountValue;

		private string transactionIdValue;

		public string otpData
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return otpDataValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				otpDataValue = value;
			}
		}

		public long amount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return amountValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				amountValue = value;
			}
		}

		public string transactionId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return transactionIdValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				transactionIdValue = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public XaznaPaymentRequest()
		{
		}
	}
	/// <summary>
	/// Holds the fields of a payment reply as the JSON deserializer fills them; properties absent
	/// from the reply keep their defaults, which is null for the strings and 0 for amount.
	/// </summary>
	public class PaymentResponseData
	{
		private string merchantIdValue;

		private string paymentIdValue;

		private string paymentStatusValue;

		private int amountValue;

		private string paymentTimeValue;

		private string cardTypeValue;

		private string cardNumberValue;

		private string phoneValue;

		private string messageValue;

		public string merchantId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return merchantIdValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				merchantIdValue = value;
			}
		}

		public string paymentId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return paymentIdValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				paymentIdValue = value;
			}
		}

		public string paymentStatus
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return paymentStatusValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				paymentStatusValue = value;
			}
		}

		public int amount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return amountValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				amountValue = value;
			}
		}

		public string paymentTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return paymentTimeValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				paymentTimeValue = value;
			}
		}

		public string cardType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return cardTypeValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				cardTypeValue = value;
			}
		}

		public string cardNumber
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return cardNumberValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				cardNumberValue = value;
			}
		}

		public string phone
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return phoneValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				phoneValue = value;
			}
		}

		public string message
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return messageValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				messageValue = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PaymentResponseData()
		{
		}
	}
}
