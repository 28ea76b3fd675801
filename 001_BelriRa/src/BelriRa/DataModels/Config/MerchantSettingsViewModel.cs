using LanvoLix.Common;
using Newtonsoft.Json;
using BelriRa.Views;
using BelriRa.MELDEVIO.MultiKassa;
using PAMPSLBLgyTTDNc4uTc;
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;

namespace BelriRa.DataModels.Config
{
	/// <summary>
	/// View model that holds the merchant's payment settings, writes them encrypted to a file under
	/// Folder and reads them back, and writes dated JSON log files.
	/// </summary>
	internal class MerchantSettingsViewModel : BaseViewModel
	{
		private string folder;

		private MultiKassaPaymentSettings settings;

		public string Folder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return folder;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				folder = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MerchantSettingsViewModel(ISynchronizeInvoke invoker = null)
			: base(invoker)
		{
			// Folder is fixed here, so every instance reads and writes the same settings file and
			// log tree.
			Folder = pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(153088);
			Settings = new MultiKassaPaymentSettings();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void EnsureFolder()
		{
			DirectoryInfo directory = new DirectoryInfo(Folder);
			if (!directory.Exists)
			{
				directory.Create();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteLog(object data)
		{
			EnsureFolder();
			// Log files are grouped into one subfolder per calendar day, named from today's date.
			string dayFolder = pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151750) + DateTime.Today.ToString(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151762));
			// The tick count is part of the file name, so two entries written within the same
			// formatted time still get different file names.
			string fileName = DateTime.Now.ToString(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151782)) + pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(79206) + DateTime.Now.Ticks.ToString() + pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(141692);
			DirectoryInfo directory = new DirectoryInfo(Path.Combine(Folder, dayFolder));
			if (!directory.Exists)
			{
				directory.Create();
			}
			fileName = Path.Combine(directory.FullName, fileName + pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(24702));
			// Append mode keeps an existing file's contents if a name is ever reused.
			using (StreamWriter writer = new StreamWriter(fileName, append: true))
			{
				writer.Write(JsonConvert.SerializeObject(data));
			}
		}

		public MultiKassaPaymentSettings Settings
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return settings;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				settings = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Save()
		{
			EnsureFolder();
			// Required fields are checked only when IsActive is set, so incomplete settings can
			// still be saved while inactive. A zero service id counts as missing.
			if (Settings.IsActive && (string.IsNullOrEmpty(Settings.MerchandId) || string.IsNullOrEmpty(Settings.MerchantSecretKey) || Settings.MerchanrServiceId == 0L || string.IsNullOrEmpty(Settings.MerchantServiceUserId)))
			{
				throw new Exception(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151820));
			}
			// Folder and the file name are joined by plain concatenation, not Path.Combine, so the
			// separator has to come from one of the two strings. append: false replaces the whole
			// file on every save.
			using (StreamWriter writer = new StreamWriter(Folder + pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151900), append: false))
			{
				string json = JsonConvert.SerializeObject(Settings);
				// Load must undo exactly this transform before deserializing, so the two calls
				// have to change together.
				json = StringCipher.EncryptString(json);
				writer.Write(json);
			}
			RaisePropertyChanged(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(54908));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Load()
		{
			// A missing settings file is an error here, not a reason to return defaults.
			if (!File.Exists(Folder + pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151900)))
			{
				throw new Exception(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(153108));
			}
			using (StreamReader reader = new StreamReader(Folder + pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151900), detectEncodingFromByteOrderMarks: true))
			{
				string json = reader.ReadToEnd();
				json = StringCipher.DecryptString(json);
				// Newtonsoft returns null for empty or "null" text, which leaves Settings null
				// after this assignment.
				Settings = JsonConvert.DeserializeObject<MultiKassaPaymentSettings>(json);
			}
			RaisePropertyChanged(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(54908));
		}
	}
}
