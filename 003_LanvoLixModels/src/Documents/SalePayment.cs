/*
 * Maps doc.sale_payments: one payment toward a sale, linked by SaleId, with optional card,
 * QR-payment and phone details.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace LanvoLix.Models.Documents
{
  [Table("sale_payments", Schema = "doc")]
  public class SalePayment 
  {
    [Key]
    public Guid Id { get; set; }
    public Guid SaleId { get; set; }
    public int PaymentTypeId { get; set; }
    public decimal Amount { get; set; }
    public int? CardType { get; set; }
    /// <summary>
    /// StringLength caps CardNumber and PPTID at 16 characters, QRPaymentID at 32 and PhoneNumber
    /// at 12. Longer values fail validation.
    /// </summary>
    [StringLength(16)]
    public string CardNumber { get; set; }
    [StringLength(16)]
    public string PPTID { get; set; }
   
    [StringLength(32)]
    public string QRPaymentID { get; set; }

    /// <summary>
    /// Nullable, so a payment without a QR provider stores null.
    /// </summary>
    public QRPaymentProviderTypeEnum? QRPaymentProvider { get; set; }

    [StringLength(12)]
    public string PhoneNumber { get; set; }
  }
}
