/*
 * Carries the fields of one transaction reply: an error code and message, an id and creation time,
 * action and state strings, the related customer, cashier, branch and origin objects, and the
 * point, certificate point, cash and total amounts. Each property only reads and writes its own
 * backing field, with no checks or conversion.
 */
using System;
using System.Runtime.CompilerServices;

namespace BelriRa.Managers.UDS
{
    public class UdsTransactionResponse
    {
        /// <summary>
        /// Both text fields, like action and state, start null and accept any string.
        /// </summary>
        private string _errorCode;

        private string _message;

        /// <summary>
        /// id and dateCreated are nullable, so a reply without them leaves null rather than 0 or
        /// DateTime.MinValue.
        /// </summary>
        private long? _id;

        /// <summary>
        /// The DateTime keeps whatever Kind it was given, and nothing here converts it to local or
        /// UTC time.
        /// </summary>
        private DateTime? _dateCreated;

        private string _action;

        private string _state;

        /// <summary>
        /// The related objects start null and nothing here creates them, so a reader must check
        /// them before using their members.
        /// </summary>
        private Customer _customer;

        private Cashier _cashier;

        private Branch _branch;

        /// <summary>
        /// The four amounts are decimal?, so a missing amount can be told apart from a real 0.
        /// </summary>
        private decimal? _points;

        private decimal? _certificatePoints;

        private decimal? _cash;

        private decimal? _total;

        private Origin _origin;

        public string errorCode { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._errorCode; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._errorCode = value; } }

        public string message { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._message; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._message = value; } }

        public long? id { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._id; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._id = value; } }

        public DateTime? dateCreated { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._dateCreated; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._dateCreated = value; } }

        public string action { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._action; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._action = value; } }

        public string state { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._state; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._state = value; } }

        public Customer customer { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._customer; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._customer = value; } }

        public Cashier cashier { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._cashier; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._cashier = value; } }

        public Branch branch { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._branch; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._branch = value; } }

        public decimal? points { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._points; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._points = value; } }

        public decimal? certificatePoints { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._certificatePoints; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._certificatePoints = value; } }

        public decimal? cash { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._cash; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._cash = value; } }

        public decimal? total { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._total; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._total = value; } }

        public Origin origin { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._origin; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._origin = value; } }
    }
}
