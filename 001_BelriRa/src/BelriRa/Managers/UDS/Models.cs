/*
 * Property-only classes for a customer, a purchase calculation, and a response that combines them
 * with code, type and error fields. Every value-type property is nullable, so an unset value stays
 * null rather than reading as zero.
 */
using System;

namespace BelriRa.Managers.UDS
{
    /// <summary>
    /// Amount and rate fields here are decimal, so fractional values are kept exactly, unlike the
    /// int amounts in Purchase.
    /// </summary>
    public class Participant
    {
        public long? id { get; set; }
        public int? inviterId { get; set; }
        public decimal? points { get; set; }
        public decimal? discountRate { get; set; }
        public decimal? cashbackRate { get; set; }
        public decimal? cashSpent { get; set; }
        public decimal? savedFunds { get; set; }
        public int? invitedCount { get; set; }
        public int? effectiveInvitedCount { get; set; }
        public int? operationsCount { get; set; }
        public int? fullRefundsCount { get; set; }
        public string note { get; set; }
        public MembershipTier membershipTier { get; set; }
        public DateTime? dateCreated { get; set; }
        public DateTime? lastTransactionTime { get; set; }
        public DateTime? pointsExpireIn { get; set; }
    }

    /// <summary>
    /// All amounts are int?, so fractional values cannot be held in this type.
    /// </summary>
    public class Purchase
    {
        public int? maxPoints { get; set; }
        public int? total { get; set; }
        public int? skipLoyaltyTotal { get; set; }
        public int? unredeemableTotal { get; set; }
        public int? discountAmount { get; set; }
        public int? discountPercent { get; set; }
        public int? points { get; set; }
        public int? pointsPercent { get; set; }
        public int? netDiscount { get; set; }
        public int? netDiscountPercent { get; set; }
        public int? certificatePoints { get; set; }
        public int? cash { get; set; }
        public int? cashTotal { get; set; }
        public int? cashBack { get; set; }
        public Extras extras { get; set; }
        public int? maxScoresDiscount { get; set; }
    }

    /// <summary>
    /// Nothing here requires any member to be set, so callers must null-check each one.
    /// </summary>
    public class UdsCustomerResponse
    {
        public UsdFindUserModel user { get; set; }
        public string code { get; set; }
        public string type { get; set; }
        public Purchase purchase { get; set; }
        public string errorCode { get; set; }
        public string message { get; set; }
    }

    /// <summary>
    /// A null target is distinct from a target of zero.
    /// </summary>
    public class TotalCashSpent
    {
        public int? target { get; set; }
    }
}
