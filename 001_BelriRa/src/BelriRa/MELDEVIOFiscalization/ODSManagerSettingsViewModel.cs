using System.ComponentModel;
using System.Runtime.CompilerServices;
using LanvoLix.Models.Documents.Sales;
using BelriRa.Managers;
using BelriRa.MELDEVIOFiscalization.MELDEVIODirect;
using BelriRa.Views;

namespace BelriRa.MELDEVIOFiscalization
{
	public class ODSManagerSettingsViewModel: BaseViewModel
	{
		/// <summary>
		/// Конструктор класса
		/// </summary>
		/// <param name="synchronizeInvoke">Интерфейс через который будем менять ViewModel</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public ODSManagerSettingsViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
		{
		}

		/// <summary>
		/// Настройки фабрики менеджеров фискализации (включение и тип приложения)
		/// </summary>
		public VirtualPOSManagerFactorySettings Settings { get; set; } = FiscalizationManagerSettingsService.Load();

		public void Save()
		{
			FiscalizationManagerSettingsService.Save(Settings);
		}
	}
}
