/*
 * Holds one batch operation as a report row, with read-only properties that turn the document type
 * and the quantity into display text, and DisplayName attributes that supply captions.
 */
using System;
using System.ComponentModel;

namespace BelriRa.Views.Reports.ProductMovement
{
    public class BatchOperationModel
    {
        public Guid Id { get; set; }
        public Guid BatchId { get; set; }
        public LanvoLix.Models.DocType DocType { get; set; }
        [DisplayName("Тип документ")]
        public string DocTypeDisplay
        {
            // Computed from DocType on each read, so it changes whenever DocType is set.
            get { return EnumHelper.ToDescription<LanvoLix.Models.DocType>(DocType) ; }
        }
        public Guid DocId { get; set; }
        [DisplayName("Количество")]
        public decimal Quantity { get; set; }
        public bool IsActivated { get; set; }

        [DisplayName("Дата и время")]
        public DateTime TimeStamp { get; set; }

        [DisplayName("Синхронизация")]
        public bool IsSynced { get; set; } 

        [DisplayName("Документ")]
        public string Document { get; set; } 

        [DisplayName("Кол-во в упаковке")]
        public int PieceCount { get; set; }

        [DisplayName("Кол-во")]
        public string QuantityDisplay{
            get
            {
                // The whole part is shown in "уп" and the fraction times PieceCount in "шт",
                // rounded to whole pieces: 2.5 with PieceCount 10 gives "2 уп + 5 шт", and 0.3
                // with 12 gives 3.6, shown as "4 шт".
                if (Quantity-(int)Quantity != 0)
                {
                    decimal DeltaQuantity = (Quantity-(int)Quantity)*PieceCount;
                    DeltaQuantity = Math.Round(DeltaQuantity, 0);
                    if ((int)Quantity == 0)
                    {
                        return $"{DeltaQuantity} шт";
                    }
                    return $"{(int)Quantity} уп + {DeltaQuantity} шт"; 
                }
                else
                {
                    return $"{(int)Quantity} уп";
                }
            }
        }
        
        [DisplayName("Кассир")]
        public string CreatedBy { get; set; } 

        [DisplayName("№ документа")]
        public string Info { get; internal set; }

        /// <summary>
        /// Each instance gets a new Id, and PieceCount defaults to 1 until a pack size is assigned.
        /// </summary>
        public BatchOperationModel()
        {
            Id = Guid.NewGuid(); 
            PieceCount = 1;
        }
    }
}
