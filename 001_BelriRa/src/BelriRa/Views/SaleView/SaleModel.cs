/*
 * Describes one sale as a flat display row: number, shift, date, state, cashier, totals, type,
 * customer, fiscal data and one nullable amount per payment channel. DisplayName supplies each
 * caption that component-model consumers such as grids show, and Browsable(false) hides a property
 * from them. SaleTypeDisplay is the only computed member.
 */
using LanvoLix.Models.Documents;
using System;
using System.ComponentModel;

namespace BelriRa.Views.SaleView
{
  public class SaleModel
  {
    /// <summary>
    /// Grids skip Id, but code can still read it.
    /// </summary>
    [Browsable(false)]
    public Guid Id { get; set; }
    [DisplayName("Номер")]
    public int Number { get; set; }
    [DisplayName("Смена")]
    public int ShiftNumber { get; set; }
    [DisplayName("Дата и время")]
    public DateTime Date { get; set; }
    [DisplayName("Статус")]
    public SaleState ReceiptState { get; set; }
    [DisplayName("Кассир")]
    public string UpdatedBy { get; set; }
    /// <summary>
    /// UserId has the same caption as UpdatedBy, so a grid showing both has two columns titled
    /// alike.
    /// </summary>
    [DisplayName("Кассир")]
    public Guid? UserId { get; set; }
    [DisplayName("Позиции")]
    public int ItemsCount { get; set; }
    [DisplayName("Примечание")]
    public string Note { get; set; }
    [DisplayName("Сумма покупная")]
    public decimal BuyAmount { get; set; }
    [DisplayName("Сумма розничная")]
    public decimal Amount { get; set; }
    [DisplayName("Сумма НДС")]
    public decimal VATAmount { get; set; }
    [DisplayName("Сумма скидки")]
    public decimal DiscountAmount { get; set; }
    [DisplayName("Скидка")]
    public decimal Discount { get; set; }
    [DisplayName("Тип")]
    public SaleType SaleType { get; set; }
    [DisplayName("Тип")]
    public string SaleTypeDisplay => EnumHelper.ToDescription(SaleType);
    [DisplayName("Покупатель")]
    public string Customer { get; set; }
    /// <summary>
    /// Without a DisplayName, grids use the property name as the caption.
    /// </summary>
    public Guid? CustomerId { get; set; }
    [DisplayName("Номер фискального чека")]
    public string FiscalReceiptSeq { get; set; }
    [DisplayName("Фискальный чек")]
    public bool IsFiscalReceipt { get; set; }
    public Guid? ParentId { get; set; }
    [DisplayName("Наличные")]
    public decimal? PaymentCash { get; set; }
    [DisplayName("UzCARD")]
    public decimal? PaymentUzCard { get; set; }
    [DisplayName("HUMO")]
    public decimal? PaymentHUMO { get; set; }
    [DisplayName("Payme")]
    public decimal? PaymentPayme { get; set; }
    [DisplayName("Uzum")]
    public decimal? PaymentUzum { get; set; }
    [DisplayName("Click")]
    public decimal? PaymentClick { get; set; }
    [DisplayName("Кредит")]
    public decimal? PaymentCredit { get; set; }
    [DisplayName("UDS")]
    public decimal? PaymentUDS { get; set; }
    [DisplayName("Страховая полис")]
    public decimal? Insurance { get; set; }
    [DisplayName("Удален")]
    public bool IsDeleted { get; set; }
    [DisplayName("Добавил")]
    public string CreateBy { get; internal set; }
    [DisplayName("XAZNA")]
    public decimal? Xazna { get; set; }
    [DisplayName("Единый QR")]
    public decimal? UnifiedQR { get; set; }
    [DisplayName("DMED")]
    public bool DMED { get; set; }
  }
}
