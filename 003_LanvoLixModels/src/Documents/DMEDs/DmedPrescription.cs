using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Documents.DMEDs
{
    /// <summary>
    /// Prescription data attached to a sale item. LocalId is the key, so several rows may share a
    /// SaleId or SaleItemId. Snake-case property names become column names as written, so renaming
    /// a property renames its column. price is a decimal, but prescription_price is text of at most
    /// 20 characters. uzpharminfo_id holds the same kind of long id as UzPharmInfo.boxGroupId and
    /// is nullable, as is pharmacy_id.
    /// </summary>
    [Table("dmed_prescriptions", Schema = "doc")]
    public class DmedPrescription : SyncEntity
    {
        /// <summary>
        /// Локальный идентификатор записи
        /// </summary>
        [Key]
        public Guid LocalId { get; set; }
        
        /// <summary>
        /// Идентификатор продажи
        /// </summary>
        public Guid SaleId { get; set; }
        
        /// <summary>
        /// Идентификатор позиции продажи
        /// </summary>
        public Guid SaleItemId { get; set; }
        
        /// <summary>
        /// Идентификатор рецепта ДМДК
        /// </summary>
        [StringLength(64)]
        public string PrescriptionId { get; set; }    
        
        /// <summary>
        /// GTIN (Global Trade Item Number) - глобальный номер торговой единицы
        /// </summary>
        [StringLength(64)]
        public string gtin { get; set; }
        
        /// <summary>
        /// Серийный номер лекарственного средства
        /// </summary>
        [StringLength(128)]
        public string serial_number { get; set; }
        
        /// <summary>
        /// Количество лекарственного средства по рецепту
        /// </summary>
        public int drug_amount { get; set; }
        
        /// <summary>
        /// Цена лекарственного средства по рецепту
        /// </summary>
        public decimal price { get; set; }

        /// <summary>
        /// Код маркировки
        /// </summary>
        [StringLength(128)]
        public string marking_code { get; set; }

        /// <summary>
        /// Фамилия и инициалы врача, выдавшего рецепт
        /// </summary>
        [StringLength(128)]
        public string issued_by_full_name { get; set; }

        /// <summary>
        /// Код аптеки
        /// </summary>
        public int? pharmacy_id { get; set; }
        
        /// <summary>
        /// Идентификатор информации по лекарственному средству в едином СУЗ (МПЗ)
        /// </summary>
        public long? uzpharminfo_id { get; set; }

        /// <summary>
        /// Код типа рецепта по справочнику «Типы назначений»
        /// </summary>
        [StringLength(128)]
        public string prescriptionType { get; set; }

        /// <summary>
        /// Анатомо-терапевтическо-химическая классификация действующих веществ
        /// </summary>
        [StringLength(1024)]
        public string atc { get; set; }

        /// <summary>
        /// По справочнику «Порядок применения лекарственного средства»
        /// </summary>
        [StringLength(255)]
        public string dosage { get; set; }

        /// <summary>
        /// По справочнику «Классификатор товаров и услуг ТН ВЭД Республики Узбекистан»
        /// </summary>
        [StringLength(32)]
        public string mxik { get; set; }

        /// <summary>
        /// По справочнику «Классификатор единиц упаковки товаров»
        /// </summary>
        [StringLength(1024)]
        public string mxik_package { get; set; }

        /// <summary>
        /// Рекомендуемая розничная цена
        /// </summary>
        [StringLength(20)]
        public string prescription_price { get; set; }
    }
}
