/*
 * Backs a customer payment form: the constructor creates a new payment with a fresh Guid and loads
 * the selectable payment types, FindCustomer fills the customer list from a search, and Save
 * stamps branch, user, date, number and shift on the payment and inserts it. CorrectionModel
 * throws if no customer or payment type is chosen, but Save does not call it itself. Each query
 * opens and disposes its own context, and both list loads raise change notifications so bound
 * views refresh.
 */
using LanvoLix;
using LanvoLix.Models.Customers;
using LanvoLix.Models.Settings;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace BelriRa.Views.CustomerView
{
    public class CustomerPaymentDetailViewModel : BaseViewModel
    {
        #region Public fields

        private List<Customer> _customer;
        public List<Customer> Customers
        {
            get { return _customer; }
            set { _customer = value; }
        }

        #endregion
        #region Public methods

        public CustomerPaymentDetailViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
            Model = new CustomerPayment();
            Model.Id = Guid.NewGuid();
            LoadPaymentType();
        }

        public void LoadPaymentType()
        {
            using (var context = new QuameniaKassaContext())
            {
                // Two payment type ids are left out of the list; every other type is offered.
                PaymentTypes = context.PaymentTypes.Where(x => x.Id != 60 && x.Id != 80).ToList();
            };
            RaisePropertyChanged(nameof(PaymentTypes));
        }

        public void FindCustomer(string findeText)
        {
            using (var context = new QuameniaKassaContext())
            {
                // Discount card must equal the text exactly, while phone and name need only
                // contain it, and hidden customers never appear: "55" matches phone "+3755512" but
                // only a card equal to "55".
                Customers = context.Customers.Where(x => (x.DiscountCard == findeText || x.Phone.Contains(findeText) || x.Name.Contains(findeText)) && x.IsHidden == false).ToList();
            };
            RaisePropertyChanged(nameof(Customers));
        }

        internal void CorrectionModel() 
        {
            if (Model.CustomerId == Guid.Empty)
            {
                throw new Exception("Please select the member!");
            }

            if (Model.PaymentTypeId == 0)
            {
                throw new Exception("Please select the payment type!");
            }
        }

        public void Save()
        {
            using (var context = new QuameniaKassaContext())
            {
                Model.BranchId = AppStateManager.BranchId;
                Model.CreatedBy = AppStateManager.User.Name;
                // The date typed on the form is kept only when the setting allows editing;
                // otherwise it is replaced with the current work date.
                Model.Date = AppSettingsManager.GetSettingValue<bool>(SettingConstants.CAN_EDIT_DATE_IN_BANK_PAYMENT) ? Model.Date : AppStateManager.CurrentWorkDate;
                var number = 0;
                var shift = AppStateManager.CurrentShift(true);
                // The next number follows the highest stored payment number, e.g. 41 gives 42;
                // only an empty table falls back to the shift's last number, e.g. 10 gives 11.
                var lastNumber = context.CustomerPayments.OrderByDescending(p => p.Number).FirstOrDefault();
                if (lastNumber != null)
                {
                    number = lastNumber.Number + 1;
                }
                else
                {
                    number = shift.LastCustomerPaymentNumber + 1;
                }
                Model.Number = number;
                Model.ShiftId = shift.Id;
               
                context.CustomerPayments.Add(Model);
                context.SaveChanges();
            }
        }
        #endregion



        public CustomerPayment Model { get; set; }
        public List<PaymentType> PaymentTypes { get; set; }
    }
}
