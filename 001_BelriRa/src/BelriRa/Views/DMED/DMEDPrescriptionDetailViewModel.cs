/*
 * View model for a prescription detail screen that holds the prescription's drug lines and
 * matching pharmacy stock batches. SetPrescriptItems replaces the drug list, and LoadRestByMNN
 * refills the stock list from the database. Each method raises a property-changed notification
 * after filling its list so that bound views refresh.
 */
using DevExpress.XtraEditors;
using LanvoLix;
using BelriRa.Services;
using BelriRa.Views;
using BelriRa.Views.RestView;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace BelriRa.Views.DMED
{
    public class DMEDPrescriptionDetailViewModel : BaseViewModel
    {
        // Наименование товара по рецепту
        List<DrugFlatDto> _prescriptItems;
        // Остатки в аптеках
        List<RestModel> _restItems;
        /// <summary>
        /// Both lists start empty, so they are non-null unless a setter assigns null.
        /// </summary>
        public DMEDPrescriptionDetailViewModel(System.ComponentModel.ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
            _prescriptItems = new List<DrugFlatDto>();
            _restItems = new List<RestModel>();
        }

        public List<DrugFlatDto> PrescriptItems
        {
            get
            {
                return _prescriptItems;
            }
            set
            {
                _prescriptItems = value;
            }
        }

        public List<RestModel> RestItems
        {
            get
            {
                return _restItems;
            }
            set
            {
                _restItems = value;
            }
        }

        public void SetPrescriptItems(IEnumerable<DrugFlatDto> prescriptItems)
        {
            // A new list replaces the old one instead of clearing it, so a caller's reference to
            // the previous list keeps its items. A null argument makes AddRange throw.
            PrescriptItems = new List<DrugFlatDto>();
            PrescriptItems.AddRange(prescriptItems);
            RaisePropertyChanged("PrescriptItems");
        }

        public void LoadRestByMNN(string MNN)
        {
            // The list is cleared in place, so bound views see it empty until the notification
            // below.
            RestItems.Clear();

            using (var dbContext = DbContext())
            {
                var query = new BatchRestService(dbContext).Rest;

                // Batches with zero or negative quantity are dropped, and ToList materialises the
                // rest while the context is still open.
                var stockpile = query.Where(rest => rest.Quantity > 0).ToList();

                // The name match ignores case because both sides are lowercased. A null MNN throws a
                // NullReferenceException; a batch whose InternationNames is null is skipped. An empty
                // MNN matches every batch in stock.
                RestItems.AddRange(stockpile.Where(_=>_.InternationNames != null && _.InternationNames.ToLower().Contains(MNN.ToLower())).ToList());
            }
            RaisePropertyChanged("RestItems");
        }
    }
}
