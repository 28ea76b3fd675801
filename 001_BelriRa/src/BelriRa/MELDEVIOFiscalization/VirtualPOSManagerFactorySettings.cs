using LanvoLix.Models.Documents.Sales;
using System.Runtime.CompilerServices;

namespace BelriRa.MELDEVIOFiscalization
{
    /// <summary>
    /// Класс настроек VirtualPOSManagerFactory
    /// </summary>
    public class VirtualPOSManagerFactorySettings
    {
	    /// <summary>
		/// Мы учитываем фискализацию
		/// </summary>
	    private bool _isEnable = false;

		/// <summary>
		/// Фискализация через различные приложения
		/// </summary>
	    private FiscalizationAppType _fiscalizationAppType = FiscalizationAppType.None;

        /// <summary>
        /// Необходимость учета артикула количества упаковок продуктов 
        /// </summary>
        private bool _takeAccountProductLabel = false;

        /// <summary>
        /// Необходимость учета для всех продуктов
        /// </summary>
        private bool _takeIntoAccountAllProductLabel = false;

        /// <summary>
        /// Необходимость учета артикула количества упаковок продуктов, только тех которые есть в чеке
        /// </summary>
        private bool _takeIntoAccountInReceiptProductLabel = false;


		/// <summary>
		/// Мы учитываем фискализацию
		/// </summary>
		public bool IsEnable
	    {
		    // While this is false, the factory reports fiscalization as disabled, whatever app
		    // type is stored.
		    [MethodImpl(MethodImplOptions.NoInlining)]get { return _isEnable; }
		    [MethodImpl(MethodImplOptions.NoInlining)]set { _isEnable = value; }
	    }

        /// <summary>
        /// Фискализация через различные приложения
        /// </summary>
        public FiscalizationAppType FiscalizationAppType
        {
            // This value alone decides which manager the factory creates; None gives no manager.
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _fiscalizationAppType; }
            [MethodImpl(MethodImplOptions.NoInlining)]set { _fiscalizationAppType = value; }
        }

        /// <summary>
        /// Необходимость учета артикула количества упаковок продуктов 
        /// </summary>
        public bool TakeAccountProductLabel 
        {
            // These three flags are stored independently, and nothing in this class stops several
            // of them from being set at once.
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _takeAccountProductLabel; }
            [MethodImpl(MethodImplOptions.NoInlining)]set { _takeAccountProductLabel = value; }
        }

        /// <summary>
        /// Необходимость учета для всех продуктов
        /// </summary>
        public bool TakeIntoAccountAllProductLabel 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _takeIntoAccountAllProductLabel; }
            [MethodImpl(MethodImplOptions.NoInlining)]set { _takeIntoAccountAllProductLabel = value; }
        }

        /// <summary>
        /// Необходимость учета количества продуктов, только тех которые есть в чеке
        /// </summary>
        public bool TakeIntoAccountInReceiptProductLabel 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _takeIntoAccountInReceiptProductLabel; }
            [MethodImpl(MethodImplOptions.NoInlining)]set { _takeIntoAccountInReceiptProductLabel = value; }
        }
    }
}
