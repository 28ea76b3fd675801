/*
 * Short response models for several kinds of events, with one class per kind, each holding only
 * the fields of that kind. They hold no logic and call nothing; every member is an auto-property.
 * Numeric, boolean and date values are nullable, so a value that is never set stays null instead
 * of becoming zero, false or the minimum date. Two classes use MultilangName for a name, and the
 * code-correction model nests ValuesBeforeCorrection.
 */
using Newtonsoft.Json;
using System;

namespace BelriRa.Managers.xTraceUZ
{
    public class EventChangeParentShortResponse
    {
        public string FormerParentCode { get; set; }
        public string ActualParentCode { get; set; }
    }

    public class EventIntroductionShortResponse
    {
        public string OriginalReleaseMethod { get; set; }
    }

    public class EventWithdrawShortResponse
    {
        public string WithdrawalReason { get; set; }
        public double? PartialQuantity { get; set; }
        public double? ChangedPartialQuantity { get; set; }
        /// <summary>
        /// Price and VatRate are separate nullable doubles, and nothing here combines them into a
        /// total.
        /// </summary>
        public double? Price { get; set; }
        public double? VatRate { get; set; }
    }

    

    public class EventDropoutShortResponse
    {
        public string WithdrawalReason { get; set; }
        public bool? ChildrenWriteOff { get; set; }
    }

    

    public class EventReturnShortResponse
    {
        public double? PartialQuantity { get; set; }
        public double? ChangedPartialQuantity { get; set; }
        public double? ReturnReason { get; set; }
    }

    public class EventOwnerChangeShortResponse
    {
        public string ReceiverTin { get; set; }
        public MultilangName ReceiverName { get; set; }
    }

    public class EventCodeCorrectionShortResponse
    {
        public DateTime? ProductionDate { get; set; }
        public string ProductSeries { get; set; }
        public string ManufacturerCountry { get; set; }
        public DateTime? ExpirationDate { get; set; }
        /// <summary>
        /// Holds the same four fields as the enclosing class, so each value before the correction
        /// can be compared with the value after it.
        /// </summary>
        public ValuesBeforeCorrection ValuesBeforeCorrection { get; set; }
    }

    public class ValuesBeforeCorrection
    {
        public DateTime? ProductionDate { get; set; }
        public string ProductSeries { get; set; }
        public string ManufacturerCountry { get; set; }
        public DateTime? ExpirationDate { get; set; }
    }

    public class EventOwnerReturnShortResponse
    {
        public string ReceiverTin { get; set; }
        public string PrincipalTin { get; set; }
    }



    public class EventReversalShortResponse
    {
        /// <summary>
        /// Three taxpayer numbers sit side by side as plain strings, with no format check in this
        /// class.
        /// </summary>
        public string ReceiverTin { get; set; }
        public string PrincipalTin { get; set; }
        public string OwnerTin { get; set; }
        public MultilangName OwnerName { get; set; }
    }

    public class EventCustomsControlShortResponse
    {
        public string ExtendedStatus { get; set; }
    }
}
