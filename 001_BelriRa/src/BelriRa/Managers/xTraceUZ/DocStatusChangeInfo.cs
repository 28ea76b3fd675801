/*
 * Plain Newtonsoft.Json data classes that mirror the JSON of a marking and tracking service, with
 * each property bound to its camelCase key by JsonProperty, so the attribute strings must match
 * the wire format even if the C# names change. The classes hold no logic and share no state; a
 * JsonConvert call fills them, nesting IssuerInfo and ContractorInfo inside MarkingData and owner
 * and customs data inside TurnoverData. Nullable members stay null when a key is absent, while
 * non-nullable ones keep their type's default.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace BelriRa.Managers.xTraceUZ
{
	/// <summary>
	/// One nested package as reported by the service; status, type and category arrive as raw
	/// strings rather than enums, so values the code does not know still deserialize without error.
	/// </summary>
	public class ChildPackage {
		[JsonProperty("code")]
		public string Code { get; set; }
	
		[JsonProperty("status")]
		public string Status { get; set; }
	
		[JsonProperty("extendedStatus")]
		public string ExtendedStatus { get; set; }
	
		[JsonProperty("packageType")]
		public string PackageType { get; set; }
	
		/// <summary>
		/// Nullable so that an absent flag (null) stays distinct from an explicit false.
		/// </summary>
		[JsonProperty("emptyPackage")]
		public bool? EmptyPackage { get; set; }
	
		[JsonProperty("mixedProductGroups")]
		public bool? MixedProductGroups { get; set; }
	
		[JsonProperty("mixedCategories")]
		public bool? MixedCategories { get; set; }
	
		[JsonProperty("productId")]
		public string ProductId { get; set; }
	
		[JsonProperty("productGroupId")]
		public int? ProductGroupId { get; set; }
	
		[JsonProperty("categoryId")]
		public string CategoryId { get; set; }
	}
	
	/// <summary>
	/// Unit count per product group; both fields are non-nullable ints, so a missing key leaves 0
	/// rather than null.
	/// </summary>
	public class AggregateProductGroup {
		[JsonProperty("productGroupId")]
		public int ProductGroupId { get; set; }
	
		[JsonProperty("unitsNumber")]
		public int UnitsNumber { get; set; }
	}
	
	public class AggregateCategory {
		[JsonProperty("categoryId")]
		public string CategoryId { get; set; }
	
		[JsonProperty("unitsNumber")]
		public int UnitsNumber { get; set; }
	}
	
	/// <summary>
	/// Dates marked with IsoDateTimeConverter are read from ISO 8601 strings; EmissionDate and
	/// IssueDate are non-nullable, so an absent key leaves DateTime.MinValue, whereas the nullable
	/// lifecycle dates below stay null until the JSON carries them.
	/// </summary>
	public class MarkingData {
		[JsonProperty("emissionDate")]
		[JsonConverter(typeof(IsoDateTimeConverter))]
		public DateTime EmissionDate { get; set; }
	
		[JsonProperty("issueDate")]
		[JsonConverter(typeof(IsoDateTimeConverter))]
		public DateTime IssueDate { get; set; }
	
		[JsonProperty("issuerInfo")]
		public IssuerInfo IssuerInfo { get; set; }
	
		[JsonProperty("contractorInfo")]
		public ContractorInfo ContractorInfo { get; set; }
	
		[JsonProperty("emissionType")]
		public string EmissionType { get; set; }
	
		[JsonProperty("issuerBusinessPlaceId")]
		public int? IssuerBusinessPlaceId { get; set; }
	
		[JsonProperty("validationDate")]
		[JsonConverter(typeof(IsoDateTimeConverter))]
		public DateTime? ValidationDate { get; set; }
	
		[JsonProperty("utilisationDate")]
		[JsonConverter(typeof(IsoDateTimeConverter))]
		public DateTime? UtilisationDate { get; set; }
	
		[JsonProperty("paymentDate")]
		[JsonConverter(typeof(IsoDateTimeConverter))]
		public DateTime? PaymentDate { get; set; }
	}
	
	public class IssuerInfo {
		[JsonProperty("issuerId")]
		public int? IssuerId { get; set; }
	
		[JsonProperty("issuerTin")]
		public string IssuerTin { get; set; }
	
		[JsonProperty("issuerName")]
		public MultilangName IssuerName { get; set; }
	
		[JsonProperty("issuerBusinessPlaceId")]
		public int? IssuerBusinessPlaceId { get; set; }
	}
	
	public class ContractorInfo {
		[JsonProperty("contractorId")]
		public int? ContractorId { get; set; }
	
		[JsonProperty("contractorTin")]
		public string ContractorTin { get; set; }
	
		[JsonProperty("contractorName")]
		public MultilangName ContractorName { get; set; }
	
		[JsonProperty("contractorBusinessPlaceId")]
		public int? ContractorBusinessPlaceId { get; set; }
	}
	
	public class TurnoverData {
		[JsonProperty("originalReleaseMethod")]
		public string OriginalReleaseMethod { get; set; }
	
		[JsonProperty("ownerInfo")]
		public OwnerInfo OwnerInfo { get; set; }
	
		[JsonProperty("withdrawalDate")]
		[JsonConverter(typeof(IsoDateTimeConverter))]
		public DateTime? WithdrawalDate { get; set; }
	
		[JsonProperty("withdrawalReason")]
		public string WithdrawalReason { get; set; }
	
		/// <summary>
		/// A double? so that a fractional amount fits and an absent quantity stays null instead of
		/// 0.
		/// </summary>
		[JsonProperty("partialQuantity")]
		public double? PartialQuantity { get; set; }
	
		[JsonProperty("returnDate")]
		[JsonConverter(typeof(IsoDateTimeConverter))]
		public DateTime? ReturnDate { get; set; }
	
		[JsonProperty("returnReason")]
		public string ReturnReason { get; set; }
	
		[JsonProperty("customsDeclaration")]
		public CustomsDeclaration CustomsDeclaration { get; set; }
	
		[JsonProperty("manufacturerCountry")]
		public string ManufacturerCountry { get; set; }
	}
}
