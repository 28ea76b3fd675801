/*
 * Holds the connection and receipt settings for a fiscal drive API as one mutable object. Each
 * property reads and writes its own private field with no validation or change notification. Only
 * the API address gets a default; everything else starts unset and must be filled in by the
 * caller.
 */
using System.ComponentModel;

namespace BelriRa.MELDEVIOFiscalization.MELDEVIODirect
{
	public class TSFiscalDriveAPISettingsModel
	{
		private bool isActive;

		private string apiAddress;
		private string header;

		private string officialName;
		private string inn;
		private string companyAddress;
		private string phoneNumber;
		private string footer;
		private string serialNumber;
		private bool isV4Protocol;

		/// <summary>
		/// DisplayName supplies the Russian label that tools reading System.ComponentModel
		/// attributes show in place of the property name.
		/// </summary>
		[DisplayName("Включен")]
		public bool IsActive
		{
			get
			{
				return isActive;
			}
			set
			{
				isActive = value;
			}
		}

		[DisplayName("API адрес")]
		public string AIPAddress
		{
			get
			{
				return apiAddress;
			}
			set
			{
				apiAddress = value;
			}
		}

		[DisplayName("Заголовок")]
		public string Header
		{
			get
			{
				return header;
			}
			set
			{
				header = value;
			}
		}

		[DisplayName("Юридический название (как зарегистрировано в реестре)")]
		public string OficcialName
		{
			get
			{
				return officialName;
			}
			set
			{
				officialName = value;
			}
		}

		[DisplayName("ИНН компании, которой принадлежит касса")]
		public string INN
		{
			get
			{
				return inn;
			}
			set
			{
				inn = value;
			}
		}

		/// <summary>
		/// The first letter of this property's name is the Cyrillic С, so code or bindings naming
		/// it must use that exact character.
		/// </summary>
		[DisplayName("Адрес регистрации кассы")]
		public string СompanyAddress
		{
			get
			{
				return companyAddress;
			}
			set
			{
				companyAddress = value;
			}
		}

		[DisplayName("Номер телефона")]
		public string PnoneNumber
		{
			get
			{
				return phoneNumber;
			}
			set
			{
				phoneNumber = value;
			}
		}

		[DisplayName("Конце чека")]
		public string Footer
		{
			get
			{
				return footer;
			}
			set
			{
				footer = value;
			}
		}

		[DisplayName("Серийный номер виртуальной кассы")]
		public string SerialNumber
		{
			get
			{
				return serialNumber;
			}
			set
			{
				serialNumber = value;
			}
		}

		/// <summary>
		/// Unlike the other properties, this one carries no DisplayName attribute.
		/// </summary>
		public bool IsV4Protocol
		{
			get
			{
				return isV4Protocol;
			}
			set
			{
				isV4Protocol = value;
			}
		}

		/// <summary>
		/// Other string fields stay null and both flags stay false until assigned.
		/// </summary>
		public TSFiscalDriveAPISettingsModel()
		{
			apiAddress = "http://fiscal-drive.example/";
		}
	}
}
