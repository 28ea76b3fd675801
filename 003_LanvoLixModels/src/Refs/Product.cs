/*
 * Product card in ref.products. It has a required name and unit id, and optional ids of brand,
 * manufacturer, international name, group, category, recommendation, ATC code and storage
 * condition. It also holds barcode, MXIK, image, reference price and prescription flags, plus
 * rules for selling by the piece.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Refs
{
    [Table("products", Schema = "ref")]
    public class Product : RefBase
    {
        [Required, StringLength(250)]
        public string Name { get; set; }
        public Guid? BrandId { get; set; }
        public Guid? ManufacturerId { get; set; }
        public Guid? InternationalNameId { get; set; }
        public Guid? PharmGroupId { get; set; }
        public Guid? CategoryId { get; set; }
        public Guid? RecommendationId { get; set; }
        public Guid UnitId { get; set; }
        [StringLength(250)]
        public string Barcode { get; set; }
        [StringLength(250)]
        public string MXIK { get; set; }
        [StringLength(1024)]
        public string ImageUrl { get; set; }
        public bool PrescriptionDrug { get; set; }
        [StringLength(250)]
        public string Description { get; set; }
        public Guid? AtcId { get; set; }
        public DateTime? ReferentDate { get; set; }
        public decimal? ReferentPrice { get; set; }
        [StringLength(1000)]
        public string SearchVariants { get; set; }
        public bool IsForbidden { get; set; }
        public bool isNarcotic { get; set; }
        public bool IsByPrescription { get; set; }
        [StringLength(100)]
        public string MeldevioPackageName { get; set; }
        public int? MeldevioPackageCode { get; set; }
        public bool IsSaleByPieceDenied { get; set; }
        public int? MinSalePieceQuantity { get; set; }
        /// <summary>
        /// Nullable, so a product can be labeled (true), unlabeled (false) or unknown (null).
        /// </summary>
        public bool? IsLabeled { get; set; }
        public Guid? StorageConditionId { get; set; }
        public long? QuameniaId { get; set; }
        /// <summary>
        /// New objects start at 1. Rows loaded from the database carry their stored value instead.
        /// </summary>
        public int PieceCount { get; set; } = 1;
    }
}
