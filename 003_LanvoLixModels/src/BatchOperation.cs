/*
 * Maps pos.batch_operations: each row records a quantity against a batch, tied to a source
 * document by DocType and DocId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models
{    
    [Table("batch_operations", Schema= "pos")]
    public class BatchOperation
    {
        [Key]
        public Guid Id { get; set; }
        public Guid BatchId { get; set; }
        public DocType DocType { get; set; }
        public Guid DocId { get; set; }
        public decimal Quantity { get; set; }
        public bool IsActivated { get; set; }
        public DateTime TimeStamp { get; set; }
        /// <summary>
        /// Has its own IsSynced flag, because the class does not derive from SyncEntity.
        /// </summary>
        public bool IsSynced { get; set; }
        [StringLength(100)]
        public string Document { get; set; }
    }
}
