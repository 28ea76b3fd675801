/*
 * Backs a customer screen with Entity Framework, opening a fresh base-class context for each
 * operation and disposing it before the result is used. Items holds every customer, SearchResult
 * holds name or phone matches as lookup rows, and Model holds the one customer being edited.
 * Search and single loads raise change notifications, and Save writes Model back as an insert or
 * an update.
 */
using DevExpress.XtraGrid.Columns;
using LanvoLix.Models.Customers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity.Migrations;
using System.Linq;

namespace BelriRa.Views.CustomerView
{
    public class CustomerViewModel : BaseViewModel
    {
        public CustomerViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
        }

        public List<Customer> Items { get; set; }
        public void LoadItems()
        {
            using (var dbContext = DbContext())
            {
                Items = dbContext.Customers.ToList();
            }
        }

        public List<CustomerLookUpModel> SearchResult { get; set; } = new List<CustomerLookUpModel>();

        public void SearchProduct(string productName)
        {
            using (var dbContext = DbContext())
            {
                // A row matches when either field contains the text, and the rows are sorted by
                // the projected Name.
                SearchResult = dbContext.Customers.Where(x => x.Name.Contains(productName) || x.Phone.Contains(productName))
                     .Select(s => new CustomerLookUpModel
                     {
                         CustomerId = s.Id,
                         Name = s.Name,
                         Phone = s.Phone
                     }).OrderBy(b => b.Name).ToList();
            }
            RaisePropertyChanged("SearchResult");
        }
         
        public Customer Model { get; set; } = new Customer();
        public void Load(Guid CustomerId)
        {
            using (var dbContext = DbContext())
            {
                // Model becomes null when no customer has this Id.
                Model = dbContext.Customers.FirstOrDefault(x => x.Id == CustomerId);
            }
            RaisePropertyChanged("Model");
        }
        public void Save()
        {
            using (var dbContext = DbContext())
            {
                // A new customer gets its key here, so AddOrUpdate, which matches rows by key,
                // inserts it.
                if(Model.Id == Guid.Empty)
                {
                    Model.Id = Guid.NewGuid();
                }
                dbContext.Customers.AddOrUpdate(Model);
                dbContext.SaveChanges();
            }
        }
    }

    public class CustomerLookUpModel
    {
        public Guid? CustomerId { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        /// <summary>
        /// Supplies the caption a bound grid shows for this property.
        /// </summary>
        [DisplayName("Наименование")]
        public string ProductDisplayName
        {
            get
            {
                // An empty or null Name is returned as it is, so the phone is not shown; otherwise
                // Name "Shop" and Phone "555" give "Shop [555]".
                if (string.IsNullOrEmpty(Name))
                {
                    return Name;
                }
                return $"{Name} [{Phone}]";
            }
        }
    }
}
