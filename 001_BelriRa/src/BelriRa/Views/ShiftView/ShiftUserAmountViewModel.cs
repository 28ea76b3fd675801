/*
 * Collects the amounts a user enters for one shift, one per payment type, and stores them as shift
 * payments. GeneratePaymentAmounts must run first to fill the list with one empty entry for each
 * stored payment type. The UI then sets the amounts, TotalPayment adds them up, and Save inserts
 * or updates a row for each nonzero entry, keyed by shift and payment type.
 */
using LanvoLix.Models.Documents;
using LanvoLix.Models.Settings;
using BelriRa.Views.SaleView;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BelriRa.Views.ShiftView
{
    public class ShiftUserAmountViewModel : BaseViewModel
    {
        private Guid _ShiftId;

        public Guid ShiftId
        {
            get { return _ShiftId; }
            set { _ShiftId = value; }
        }

        private List<PaymentAmount> _PaymentAmounts;


        public ShiftUserAmountViewModel(Guid shiftId, System.ComponentModel.ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
            _PaymentAmounts = new List<PaymentAmount>();
            ShiftId = shiftId;
        }

        public List<PaymentAmount> PaymentAmounts
        {
            get
            {
                return _PaymentAmounts;

            }
            set
            {
                _PaymentAmounts = value;
            }
        }
        public decimal TotalPayment
        {
            get
            {
                // An empty list gives 0.
                return PaymentAmounts.Sum(a => a.Amount);

            }
        }

        public void GeneratePaymentAmounts()
        {

            using (var db = DbContext())
            {
                var payTypes = db.PaymentTypes.ToList();
                // Clearing first means a repeated call replaces the entries rather than appending
                // duplicates.
                PaymentAmounts.Clear();
                foreach (var paytype in payTypes)
                {
                    PaymentAmount pa = new PaymentAmount();
                    // The row's Id is cast straight to the enum, so stored ids must match the enum
                    // values.
                    pa.PaymentType = (PaymentTypeEnum)paytype.Id;
                    pa.PaymentView = paytype.PaymentView;

                    PaymentAmounts.Add(pa);

                }
            }
            // Raised by hand because the list is changed in place and the setter never runs.
            RaisePropertyChanged("PaymentAmounts");
        }

        public void Save()
        {
            using (var db = DbContext())
            {

                foreach (var paymentamount in PaymentAmounts)
                {

                    // A zero entry is skipped, so an existing row keeps its earlier UserAmount
                    // when the user enters 0.
                    if (paymentamount.Amount == 0) continue;
                    var shiftPayment = db.ShiftPayments.FirstOrDefault(a => a.ShiftId == this.ShiftId && a.PaymentTypeId == (int)paymentamount.PaymentType);
                    if (shiftPayment == null)
                    {
                        shiftPayment = new ShiftPayment();
                        // New rows start with Amount 0, and only UserAmount carries the entered
                        // value.
                        shiftPayment.Amount = 0;
                        shiftPayment.PaymentTypeId = (Int32)paymentamount.PaymentType;
                        shiftPayment.Id = Guid.NewGuid();
                        shiftPayment.UserAmount = paymentamount.Amount;
                        shiftPayment.ShiftId = this.ShiftId;
                        db.ShiftPayments.Add(shiftPayment);
                    }
                    else
                    {

                        shiftPayment.UserAmount = paymentamount.Amount;
                    }
                
                    // Each payment is committed on its own, so a failure partway through leaves
                    // the earlier payments stored.
                    db.SaveChanges();
                }
            }
        }
    }

}
