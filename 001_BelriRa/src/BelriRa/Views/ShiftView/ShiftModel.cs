/*
 * Carries one shift's data for a list or grid: identity, opening and closing times and users, cash
 * balances, receipt counts, and lists of related payments and money operations.
 * ShiftListViewModel.LoadItems fills only the identity, times, users, note and cash fields, so the
 * counts, totals, receipt dates, encashment and lists keep their defaults unless other code sets
 * them. IsOpen and AllReceiptCount are computed on each read from the stored values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using LanvoLix.Models.Documents;
using BelriRa.Views.CustomerView;
using BelriRa.Views.MoneOperationView;
using BelriRa.Views.SupplierView;

namespace BelriRa.Views.ShiftView
{
    /// <summary>
    /// Setters only store values and the class implements no change notification, so a bound view
    /// shows edits only after it is rebound or refreshed.
    /// </summary>
    public class ShiftModel
    {

        private Guid _id;
        private int _shiftNumber;
        private DateTime _openDateTime;
        private DateTime? _closeDateTime;
        private string _openUser;
        private string _closeUser;
        private string _note;
        private decimal _beginAmountInCash;
        private decimal _endAmountInCash;
        private List<ShiftPaymentModel> _shiftPaymentModels;
        private List<CustomerPaymentModel> _customerPayments;
        private List<SupplierPaymentModel> _supplierPayments;
        private int _salesCount;
        private int _returnCount;
        private decimal _cashAtOpening;
        private decimal _cashAtClosing;
        private DateTime? _lastReceiptDate;
        private DateTime? _firstReceiptDate;
        private List<MoneyOperationModel> _moneyOperations;
        private decimal? _encashment;

        /// <summary>
        /// Browsable(false) hides the key from property-driven views such as generated grid
        /// columns, while the DisplayName attributes below supply the visible captions.
        /// </summary>
        [Browsable(false)]
        public Guid Id
        {
            get => _id;
            set => _id = value;
        }

        public int ShiftNumber
        {
            get => _shiftNumber;
            set => _shiftNumber = value;
        }

        [DisplayName("Начало смены")]
        public DateTime OpenDateTime
        {
            get => _openDateTime;
            set => _openDateTime = value;
        }

        [DisplayName("Конец смены")]
        public DateTime? CloseDateTime
        {
            get => _closeDateTime;
            set => _closeDateTime = value;
        }

        [DisplayName("Кассир(начало)")]
        public string OpenUser
        {
            get => _openUser;
            set => _openUser = value;
        }
        [DisplayName("Кассир(конец)")]
        public string CloseUser
        {
            get => _closeUser;
            set => _closeUser = value;
        }

        [DisplayName("Примечание")]
        public string Note
        {
            get => _note;
            set => _note = value;
        }

        /// <summary>
        /// The n2 format, two decimal places with group separators, is set only on this amount; the
        /// other decimal properties use the view's default formatting.
        /// </summary>
        [DisplayName("Остаток на начало")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "n2")]
        public decimal BeginAmountInCash
        {
            get => _beginAmountInCash;
            set => _beginAmountInCash = value;
        }

        [DisplayName("Остаток на конец")]
        public decimal EndAmountInCash
        {
            get => _endAmountInCash;
            set => _endAmountInCash = value;
        }

        /// <summary>
        /// A shift counts as open exactly while it has no closing time, the same test LoadItems
        /// uses to include open shifts of any age.
        /// </summary>
        public bool IsOpen => CloseDateTime == null;

        [DisplayName("Итого")]
        public decimal TotalAmount { get; set; }

        [DisplayName("Наличные")]
        public decimal CashAmount { get; set; }

        [DisplayName("Оплаты")]
        public List<ShiftPaymentModel> ShiftPaymentModels
        {
            get => _shiftPaymentModels;
            set => _shiftPaymentModels = value;
        }

        public List<CustomerPaymentModel> CustomerPayments
        {
            get => _customerPayments;
            set => _customerPayments = value;
        }

        [DisplayName("Оплата поставщикам")]
        public List<SupplierPaymentModel> SupplierPayments
        {
            get => _supplierPayments;
            set => _supplierPayments = value;
        }

        [DisplayName("Количество чеков(продажа)")]
        public int SalesCount
        {
            get => _salesCount;
            set => _salesCount = value;
        }

        [DisplayName("Количество чеков(возврат)")]
        public int ReturnCount
        {
            get => _returnCount;
            set => _returnCount = value;
        }

        /// <summary>
        /// Sum of the two stored counts; for example 10 sales and 2 returns give 12.
        /// </summary>
        [DisplayName("Количество чеков")]
        public int AllReceiptCount => SalesCount + ReturnCount;

        /// <summary>
        /// LoadItems fills both this and BeginAmountInCash from the same opening cash column, and
        /// likewise CashAtClosing and EndAmountInCash from the closing one.
        /// </summary>
        public decimal CashAtOpening
        {
            get => _cashAtOpening;
            set => _cashAtOpening = value;
        }

        public decimal CashAtClosing
        {
            get => _cashAtClosing;
            set => _cashAtClosing = value;
        }

        [DisplayName("Последний чек")]
        public DateTime? LastReceiptDate
        {
            get => _lastReceiptDate;
            set => _lastReceiptDate = value;
        }

        [DisplayName("Первий чек")]
        public DateTime? FirstReceiptDate
        {
            get => _firstReceiptDate;
            set => _firstReceiptDate = value;
        }

        /// <summary>
        /// The property name is singular while its backing field is plural; it stays null unless
        /// set, as LoadItems does not fill it.
        /// </summary>
        [DisplayName("Денежный поток")]
        public List<MoneyOperationModel> MoneyOperation
        {
            get => _moneyOperations;
            set => _moneyOperations = value;
        }

        /// <summary>
        /// Nullable, so a shift with no encashment value stays distinct from one whose encashment
        /// is zero.
        /// </summary>
        [DisplayName("Инкассация")]
        public decimal? Encashment
        {
            get => _encashment;
            set => _encashment = value;
        }
    }
}
