/*
 * Holds plain data for a sales-by-user report: a user entry for picking a cashier, a filter with a
 * date range and an optional user id, and a result row of counts, amounts and per-method payment
 * totals. None of the classes validates or computes anything beyond storing values, except one
 * read-only property that turns the sale type into text. The DisplayName attributes from
 * System.ComponentModel give each result property a caption that property descriptors report in
 * place of the property name.
 */
using LanvoLix.Models.Documents;
using System;
using System.ComponentModel;

namespace BelriRa.Views.Reports.SalesByUser
{
	/// <summary>
	/// A pickable user entry; Id is nullable, so an entry can exist with no id. No Equals override
	/// exists, so two entries with the same Id are still compared by reference.
	/// </summary>
	public class UserLookUpModel
	{
		private Guid? _id;

		private string _name;

		private string _userName;

		public Guid? Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		public string UserName
		{
			get
			{
				return _userName;
			}
			set
			{
				_userName = value;
			}
		}
	}

	/// <summary>
	/// Accepts any values as set: nothing checks that DateFrom is not after DateTill, and a null
	/// UserId is stored like any other.
	/// </summary>
	public class SaleByUserFilter
	{
		private DateTime _dateFrom;

		private DateTime _dateTill;

		private Guid? _userId;

		public DateTime DateFrom
		{
			get
			{
				return _dateFrom;
			}
			set
			{
				_dateFrom = value;
			}
		}

		public DateTime DateTill
		{
			get
			{
				return _dateTill;
			}
			set
			{
				_dateTill = value;
			}
		}

		public Guid? UserId
		{
			get
			{
				return _userId;
			}
			set
			{
				_userId = value;
			}
		}
	}

	/// <summary>
	/// One result row; counts are int, money values are decimal, and each payment method gets its
	/// own nullable column.
	/// </summary>
	public class SaleByUserItem
	{
		private DateTime _date;

		private string _updatedBy;

		private int _salesCount;

		private int _itemsCount;

		private decimal _buyAmount;

		private decimal _amount;

		private decimal _vatAmount;

		private decimal _discountAmount;

		private decimal _discount;

		private SaleType _saleType;

		/// <summary>
		/// Payment totals are nullable, so a missing amount stays null and is kept apart from an
		/// explicit zero.
		/// </summary>
		private decimal? _paymentCash;

		private decimal? _paymentUzCard;

		private decimal? _paymentHumo;

		private decimal? _paymentPayme;

		private decimal? _paymentUzum;

		private decimal? _paymentClick;

		private DateTime? _lastDocDateTime;

		private decimal? _paymentUds;

		private decimal? _insurance;

		private decimal? _xazna;

		private decimal? _unifiedQr;

		[DisplayName("Дата")]
		public DateTime Date
		{
			get
			{
				return _date;
			}
			set
			{
				_date = value;
			}
		}

		[DisplayName("Кассир")]
		public string UpdatedBy
		{
			get
			{
				return _updatedBy;
			}
			set
			{
				_updatedBy = value;
			}
		}

		[DisplayName("Чеки")]
		public int SalesCount
		{
			get
			{
				return _salesCount;
			}
			set
			{
				_salesCount = value;
			}
		}

		[DisplayName("Позиции")]
		public int ItemsCount
		{
			get
			{
				return _itemsCount;
			}
			set
			{
				_itemsCount = value;
			}
		}

		[DisplayName("Сумма покупная")]
		public decimal BuyAmount
		{
			get
			{
				return _buyAmount;
			}
			set
			{
				_buyAmount = value;
			}
		}

		[DisplayName("Сумма розничная")]
		public decimal Amount
		{
			get
			{
				return _amount;
			}
			set
			{
				_amount = value;
			}
		}

		[DisplayName("Сумма НДС")]
		public decimal VATAmount
		{
			get
			{
				return _vatAmount;
			}
			set
			{
				_vatAmount = value;
			}
		}

		[DisplayName("Сумма скидки")]
		public decimal DiscountAmount
		{
			get
			{
				return _discountAmount;
			}
			set
			{
				_discountAmount = value;
			}
		}

		[DisplayName("Скидка")]
		public decimal Discount
		{
			get
			{
				return _discount;
			}
			set
			{
				_discount = value;
			}
		}

		[DisplayName("Тип")]
		public SaleType SaleType
		{
			get
			{
				return _saleType;
			}
			set
			{
				_saleType = value;
			}
		}

		/// <summary>
		/// Has no backing field and calls EnumHelper.ToDescription on SaleType on every read, so it
		/// always follows the current SaleType. It carries the same caption as SaleType, so the raw
		/// enum and its description text both report that caption.
		/// </summary>
		[DisplayName("Тип")]
		public string SaleTypeDisplay => EnumHelper.ToDescription(SaleType);

		[DisplayName("Наличные")]
		public decimal? PaymentCash
		{
			get
			{
				return _paymentCash;
			}
			set
			{
				_paymentCash = value;
			}
		}

		[DisplayName("UzCARD")]
		public decimal? PaymentUzCard
		{
			get
			{
				return _paymentUzCard;
			}
			set
			{
				_paymentUzCard = value;
			}
		}

		[DisplayName("HUMO")]
		public decimal? PaymentHUMO
		{
			get
			{
				return _paymentHumo;
			}
			set
			{
				_paymentHumo = value;
			}
		}

		[DisplayName("Payme")]
		public decimal? PaymentPayme
		{
			get
			{
				return _paymentPayme;
			}
			set
			{
				_paymentPayme = value;
			}
		}

		[DisplayName("Uzum")]
		public decimal? PaymentUzum
		{
			get
			{
				return _paymentUzum;
			}
			set
			{
				_paymentUzum = value;
			}
		}

		[DisplayName("Click")]
		public decimal? PaymentClick
		{
			get
			{
				return _paymentClick;
			}
			set
			{
				_paymentClick = value;
			}
		}

		/// <summary>
		/// The setter is internal, so code outside this assembly can read LastDocDateTime but
		/// cannot assign it, unlike the other properties, which have public setters.
		/// </summary>
		[DisplayName("Последний чек")]
		public DateTime? LastDocDateTime
		{
			get
			{
				return _lastDocDateTime;
			}
			internal set
			{
				_lastDocDateTime = value;
			}
		}

		[DisplayName("UDS")]
		public decimal? PaymentUDS
		{
			get
			{
				return _paymentUds;
			}
			set
			{
				_paymentUds = value;
			}
		}

		[DisplayName("Страховая полис")]
		public decimal? Insurance
		{
			get
			{
				return _insurance;
			}
			set
			{
				_insurance = value;
			}
		}

		[DisplayName("XAZNA")]
		public decimal? Xazna
		{
			get
			{
				return _xazna;
			}
			set
			{
				_xazna = value;
			}
		}

		[DisplayName("Единый QR")]
		public decimal? UnifiedQR
		{
			get
			{
				return _unifiedQr;
			}
			set
			{
				_unifiedQr = value;
			}
		}
	}
}
