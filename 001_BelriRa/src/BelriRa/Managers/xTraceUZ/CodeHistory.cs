/*
 * Plain data classes for one history entry of a code: when an event happened, its type and source,
 * the sender and receiver as a Tin plus a MultilangName, the status values the event set, and
 * detail objects for particular event kinds. No class has logic; every member is a get/set
 * auto-property that keeps its default until assigned.
 */
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using BelriRa.Settings;
using System;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace BelriRa.Managers.xTraceUZ
{
    /// <summary>
    /// The numeric ids are nullable, so a value that was never set stays null instead of reading as
    /// 0.
    /// </summary>
    public class OwnerInfo
    {
        public int? OwnerId { get; set; }
        public string OwnerTin { get; set; }
        public MultilangName OwnerName { get; set; }
        public int? OwnerBusinessPlaceId { get; set; }
        public int? OwnerPartyKindId { get; set; }
    }

    public class CustomsDeclaration
    {
        /// <summary>
        /// Date is a non-nullable DateTime, so it reads as DateTime.MinValue when never assigned.
        /// </summary>
        public DateTime Date { get; set; }
        public string Number { get; set; }
        public string AuthorityCode { get; set; }
    }

    /// <summary>
    /// The three language strings are independent. Any of them may be null, and nothing here falls
    /// back from one language to another.
    /// </summary>
    public class MultilangName
    {
        public string Uz { get; set; }
        public string Ru { get; set; }
        public string En { get; set; }
    }

    public class CodeHistory
    {
        /// <summary>
        /// The business date and the event date are kept as separate values. Each defaults to
        /// DateTime.MinValue.
        /// </summary>
        public DateTime EventBusinessDate { get; set; }
        public DateTime EventDate { get; set; }
        public string EventType { get; set; }
        public string EventSourceId { get; set; }
        public string DocumentType { get; set; }
        public string SenderTin { get; set; }
        public MultilangName SenderName { get; set; }
        public string ReceiverTin { get; set; }
        public MultilangName ReceiverName { get; set; }

        /// <summary>
        /// Statuses are plain strings rather than an enum, so any value is accepted.
        /// </summary>
        public string EventChangedCodeStatus { get; set; }
        public string EventChangedCodeExtStatus { get; set; }

        /// <summary>
        /// Each detail property stays null unless it is set, so a reader must null-check a property
        /// before using it.
        /// </summary>
        public EventValidationShortResponse EventValidationShortResponse { get; set; }
        public EventUtilisationShortResponse EventUtilisationShortResponse { get; set; }
        public EventPaymentShortResponse EventPaymentShortResponse { get; set; }
        public EventUpdateChildrenShortResponse EventUpdateChildrenShortResponse { get; set; }
        public EventChangeParentShortResponse EventChangeParentShortResponse { get; set; }
        public EventIntroductionShortResponse EventIntroductionShortResponse { get; set; }
        public EventWithdrawShortResponse EventWithdrawShortResponse { get; set; }
        public EventDropoutShortResponse EventDropoutShortResponse { get; set; }
        public EventReturnShortResponse EventReturnShortResponse { get; set; }
        public EventOwnerChangeShortResponse EventOwnerChangeShortResponse { get; set; }
        public EventCodeCorrectionShortResponse EventCodeCorrectionShortResponse { get; set; }
        public EventOwnerReturnShortResponse EventOwnerReturnShortResponse { get; set; }
        public EventReversalShortResponse EventReversalShortResponse { get; set; }
        public EventCustomsControlShortResponse EventCustomsControlShortResponse { get; set; }
    }
    public class EventValidationShortResponse
    {
        public string PrintQualityClass { get; set; }  
    }

    public class EventUtilisationShortResponse
    {
        public string ManufacturerCountry { get; set; }
    }

    public class EventPaymentShortResponse
    {
        public string ChargeId { get; set; }
    }

    public class EventUpdateChildrenShortResponse
    {
        public string PackageChangeType { get; set; }
        /// <summary>
        /// The counts and flag are nullable, so a missing value stays distinct from 0 or false.
        /// </summary>
        public int? MaxPackageCapacity { get; set; }
        public int? ActuallyPacked { get; set; }
        public int? ActuallyRemoved { get; set; }
        public bool? EmptyPackage { get; set; }
    }
}
