using System;
using System.Collections.Generic;

namespace BelriRa.Views.SaleView
{
    public class MoveOutCreateRequest
    {
        public Guid MoveOutId { get; set; }
        public Guid FromBranchId { get; set; }
        public Guid ToBranchId { get; set; }
        public List<MoveDocItemRequest> Items { get; set; }
        public string Notes { get; set; }

        /// <summary>
        /// Items starts as an empty list so callers can add to it without a null check.
        /// </summary>
        public MoveOutCreateRequest()
        {
            Items = new List<MoveDocItemRequest>();
        }
    }

    /// <summary>
    /// The same item type serves request and reply: the reply fills ActualQuantity,
    /// ErrorMessage and, for an item moved out of a reserve, ConsignmentReservationItemId.
    /// </summary>
    public class MoveDocItemRequest
    {
        public Guid batchId { get; set; }
        public decimal Quantity { get; set; }
        public decimal ActualQuantity { get; set; }
        public string ErrorMessage { get; set; }
        public Guid? ConsignmentReservationItemId { get; set; }
    }

    public class MoveOutResponse
    {
        public Guid MoveOutId { get; set; }
        public List<MoveDocItemRequest> Items { get; set; }

        /// <summary>
        /// Items starts empty, so a reply with no items still has a list.
        /// </summary>
        public MoveOutResponse()
        {
            Items = new List<MoveDocItemRequest>();
        }
    }
}
