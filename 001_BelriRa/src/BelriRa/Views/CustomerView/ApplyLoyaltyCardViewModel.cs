/*
 * Looks up a visible customer by a fragment of name, discount card or phone, fetches that
 * customer's bonus balance over HTTP, and applies or removes the customer's discount percentage on
 * the lines of one sale. FindCardLoyalty has to run first, because the balance and apply steps
 * read Model. Each database method opens its own context, saves the changed sale lines, and then
 * has the attached sale detail view model reload its items from that same context.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using LanvoLix.Models.Customers;
using BelriRa.Views.SaleView;
using NordaRo.Helpers;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Refs;
using Newtonsoft.Json;
using LanvoLix;

namespace BelriRa.Views.CustomerView
{
    public class ApplyLoyaltyCardViewModel : BaseViewModel
    {
        /// <summary>
        /// Attached to SaleId in the constructor and used only to reload the sale's items after a
        /// save.
        /// </summary>
        private SaleDetailViewModel _saleDetailViewModel;
        public ApplyLoyaltyCardViewModel(Guid saleId,ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
            _saleDetailViewModel = new SaleDetailViewModel(null);
            SaleId = saleId;
            _saleDetailViewModel.Attach(saleId);
        }
        public Guid SaleId { get; set; }
        public Customer Model { get; set; }
        public string Balance { get; set; }
        public void FindCardLoyalty(string findeText)
        {
            using (var db = DbContext())
            {
                // The query has no ordering, so when several customers match, the database decides
                // which one is returned.
                Model =   db.Customers.Where(a => (a.Name.Contains(findeText) || a.DiscountCard.Contains(findeText) || a.Phone.Contains(findeText)) && a.IsHidden == false).FirstOrDefault();
            } 
            if (Model == null)
            {
                throw new Exception("Карта не найдена");
            }
            RaisePropertyChanged(nameof(Model));
        }
        /// <summary>
        /// Runs synchronously and returns an already completed task. Any failure is shown to the
        /// user and replaced by the "not found" text, so the caller never sees an exception from
        /// here.
        /// </summary>
        public Task CheckBalance()
        {
            if (Model == null)
            {
                return Task.CompletedTask;
            }
            try
            {
                var res = Managers.API.ApiManager.Instance.GET<CerberusBalanceInfo>($"api/Loyalties/TotalBonus?customerId={Model.Id}");
                if (res != null)
                {
                    // "N0" drops the fraction and groups digits by the current culture, so 1234.6
                    // is shown as "1,235" under an English culture.
                    Balance = res.Balance.ToString("N0");
                }
                else
                {
                    Balance = "Баланс не найден";
                }
            }
            catch (Exception ex)
            {
                ex.ShowError();
                Balance = $"Баланс не найден";
            }
            RaisePropertyChanged(nameof(Balance));
            return Task.CompletedTask;
        }

        /// <summary>
        /// Requires Model from FindCardLoyalty. The sale must still be Open or in CheckProcess,
        /// otherwise nothing is written.
        /// </summary>
        public void ApplayDiscountCard()
        {
            using (var db = DbContext())
            {
                var sale = db.Sales.FirstOrDefault(a => a.Id == SaleId);
                if (sale.SaleState != SaleState.Open && sale.SaleState != SaleState.CheckProcess)
                {
                    throw new Exception("Продажа уже закрыта.");
                }
                var resaleItemsult = db.SaleItems.Where(a => a.SaleId == SaleId).ToList();
                if (resaleItemsult == null) {
                    throw new Exception("Позиции не нйадены");
                }
                foreach (var saleItem in resaleItemsult)
                {
                    // Lines with a manual discount keep their own prices, and so do products that
                    // have a visible noDiscount option.
                    if (!saleItem.ManualDiscount)
                    { 
                        if (!db.ProductSalesOptions.Any(a => a.productId == saleItem.ProductId && a.noDiscount==true && a.isHidden==false)) {
                            // DiscountPercentage is used as a fraction: at 0.05, a SalePrice of
                            // 200 gives SoldPrice 190 and Discount 10.
                            saleItem.DiscountAmount = saleItem.SaleAmount * Model.DiscountPercentage.Value;
                            saleItem.SoldPrice = saleItem.SalePrice - (saleItem.SalePrice * Model.DiscountPercentage.Value);
                            // TotalAmount is read from the calculator right after this call, so
                            // the two statements must stay together.
                            PackageCalculator.Calculate(saleItem.Quantity, saleItem.PieceCount, saleItem.SoldPrice);
                            saleItem.SoldAmount = PackageCalculator.TotalAmount;
                            if (saleItem.VAT != 0) { 
                                saleItem.VATAmount = VatCalculator.GetVatAmount(saleItem.SoldAmount, saleItem.VAT);
                                saleItem.VAT = saleItem.VAT;
                            }
                            saleItem.Discount = saleItem.SalePrice - saleItem.SoldPrice;
                        }
                    } 
                }
                // Linking the customer to the sale is saved together with the repriced lines in
                // the single SaveChanges below.
                sale.CustomerId = Model.Id;
               
                db.SaveChanges();
                _saleDetailViewModel.UpdateItems(db);
            }
        }
        /// <summary>
        /// Resets only the lines that are not manual and still carry a discount, so those lines go
        /// back to their undiscounted price.
        /// </summary>
        public void CancelDiscount()
        {
            using (var db = DbContext())
            {
                var sale = db.Sales.FirstOrDefault(a => a.Id == SaleId);
                _saleDetailViewModel.UpdateDiscountCard(db);
                var resaleItemsult = db.SaleItems.Where(a => a.SaleId == SaleId).ToList();
                if (resaleItemsult == null) {
                    throw new Exception("Позиции не нйадены");
                }
                foreach (var saleItem in resaleItemsult)
                {
                    if (!saleItem.ManualDiscount)
                    {
                        if (saleItem.DiscountAmount != 0 || saleItem.Discount != 0)
                        { 
                            saleItem.Discount = 0;
                            saleItem.DiscountAmount = 0;
                            saleItem.SoldPrice = saleItem.SalePrice;
                            // Restores the line total to the undiscounted SaleAmount instead of
                            // recalculating it. VATAmount is recomputed for lines with a non-zero rate.
                            saleItem.SoldAmount = saleItem.SaleAmount;
                            if (saleItem.VAT != 0) {
                                saleItem.VATAmount = VatCalculator.GetVatAmount(saleItem.SoldAmount, saleItem.VAT);
                            }
                        }
                    } 
                }

                db.SaveChanges();
                _saleDetailViewModel.UpdateItems(db);
            }
        }

        /// <summary>
        /// Target type for the JSON returned by the loyalty endpoint. Only Balance is read.
        /// </summary>
        private class CerberusBalanceInfo
        {
            public decimal CreditLimit { get; set; }
            public decimal Balance { get; set; }
        }
    }
}
