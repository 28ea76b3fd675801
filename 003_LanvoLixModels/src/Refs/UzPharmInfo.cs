using LanvoLix.Models.Documents;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Refs
{
    /// <summary>
    /// Keyed by a long id rather than a Guid. linkedProductGuid is nullable, so an id may exist
    /// with no product.
    /// </summary>
    [Table("uz_pharm_info_ids", Schema = "ref")]
    public class UzPharmInfo : VersionedEntity
    {
        /// <summary>
        /// Идентификатор информации по лекарственному средству в едином СУЗ (МПЗ)
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        public long boxGroupId { get; set; }

        /// <summary>
        /// Идентификатор продукта, к которому привязан идентификатор
        /// </summary>
        public Guid? linkedProductGuid { get; set; }
    }
}
