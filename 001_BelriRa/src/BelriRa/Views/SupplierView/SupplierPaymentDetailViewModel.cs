/*
 * Backs a supplier payment entry form. The constructor creates a new payment with a fresh Guid and
 * loads the payment types. The supplier search and contract lookup fill lists for the view and
 * announce them through RaisePropertyChanged. Check validates the required fields, and Save stamps
 * the author, database time, number and shift before inserting the payment. Each method opens and
 * disposes its own DbContext.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using LanvoLix;
using LanvoLix.Models.Suppliers;
using LanvoLix.Models.Settings;
using BelriRa.Helpers;
using BelriRa.Views.SupplierView;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using LanvoLix.Models.Documents;

namespace BelriRa.Views.SupplierView
{
    public class SupplierPaymentDetailViewModel:BaseViewModel
    {
        #region Properties
        public List<Supplier> Suppliers { get; set; }
        public List<SupplierContract> Contracts { get; set; }
        public List<PaymentType> PaymentTypes { get; set; }
        public SupplierPayment Model { get; set; }
        #endregion
        #region Constructor  
        public SupplierPaymentDetailViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
            Model = new SupplierPayment();
            Model.Id=Guid.NewGuid();
            LoadPaymentType();
        }
        #endregion
        #region Methods

        /// <summary>
        /// Throws on the first unset field, checking supplier, then payment type, then amount; only
        /// an amount of exactly zero fails.
        /// </summary>
        internal void Check()
        {
            if (Model.SupplierId == Guid.Empty)
            {
                throw new Exception("Не выбран поставшик");
            }
            if (Model.PaymentTypeId == 0)
            {
                throw new Exception("Не выбран вид платежа");
            }
            if (Model.Amount == 0)
            {
                throw new Exception("Не указана сумма платежа");
            }
        }

        /// <summary>
        /// Reads Model.SupplierId, so a supplier must be set on Model before this is called.
        /// </summary>
        public void LoadContracts()
        {
            using (var context = DbContext())
            {
                // Hidden contracts are filtered out, and the rest are sorted by name.
                Contracts = context.SupplierContracts.Where(x =>x.IsHidden == false && x.SupplierId == Model.SupplierId).OrderBy(x=>x.Name).ToList();
            }

            RaisePropertyChanged("Contracts");
        }


        public void LoadPaymentType()
        {
            using (var context = DbContext())
            {
                PaymentTypes = context.PaymentTypes.Where(x => x.Id != 60 && x.Id != 80).ToList();
            }

            RaisePropertyChanged("PaymentTypes");
        }

        public void FindCustomer(string findeText)
        {
            using (var context = DbContext())
            {
                // Matches a substring of the supplier name and replaces the previous results.
                Suppliers = context.Suppliers.Where(x => x.Name.Contains(findeText)).ToList();
            }

            RaisePropertyChanged("Suppliers");
        }

        public void Save()
        {
            using (var context = DbContext())
            {
                // The contract rule is checked here rather than in Check because it needs the
                // supplier record from the database.
                if (context.Suppliers.FirstOrDefault(x => x.Id == Model.SupplierId).ContractRequired == true)
                {
                    if (!Model.SupplierContractId.HasValue)
                    {
                        throw new Exception("Контракт обязателен для заполнения");
                    }
                }

                Model.CreatedBy = AppStateManager.User.Name;
                Model.Date = GetDatabaseTime();
                int number = 0;
                var shift = AppStateManager.CurrentShift(true);
                // Numbers continue from the highest existing payment: if that is 41, the new one
                // gets 42. Only an empty table falls back to the shift's
                // LastCustomerPaymentNumber.
                var lastPayment = context.SupplierPayments.OrderByDescending(x => x.Number).FirstOrDefault();
                if (lastPayment != null)
                {
                    number = lastPayment.Number+1;
                }
                else
                {
                    number = shift.LastCustomerPaymentNumber + 1;
                }
                Model.Number = number;
                // Ties the payment to the shift returned by CurrentShift(true).
                Model.ShiftId = shift.Id;
                context.SupplierPayments.Add(Model);
                context.SaveChanges();
            }
        }
        #endregion
    }
}
