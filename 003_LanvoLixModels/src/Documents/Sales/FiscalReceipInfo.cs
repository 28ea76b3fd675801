/*
 * Fiscal receipt data for a sale, stored in doc.fiscal_receip_info with SyncEntity sync data. The
 * sale id is the only key, so a sale has at most one row.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Documents.Sales
{
    [Table("fiscal_receip_info", Schema = "doc")]
    public class FiscalReceipInfo: SyncEntity
    {
        [Key]
        public Guid SaleId { get; set; }
        [StringLength(50)]
        public string TerminalId { get; set; }
        [StringLength(20)]
        public string ReceiptSeq { get; set; }
        [StringLength(50)]
        public string FiscalSign { get; set; }
        [StringLength(500)]
        public string QrCodeURL { get; set; }
        /// <summary>
        /// Kept as a string of up to 20 characters, so any parsing is left to calling code. Inside
        /// this class the name DateTime binds to this property, so the type must be written as
        /// System.DateTime.
        /// </summary>
        [StringLength(20)]
        public string DateTime { get; set; }
        /// <summary>
        /// DefaultValue only records metadata. The enum's own default is already None (0).
        /// </summary>
        [DefaultValue(FiscalizationAppType.None)]
        public FiscalizationAppType FiscalizationAppType { get; set; }
        [StringLength(20)]
        public string AppSerialNumber { get; set; }
        public int ZReportNumber { get; set; }
    }
}
