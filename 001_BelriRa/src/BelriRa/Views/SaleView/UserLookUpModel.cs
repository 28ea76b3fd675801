/*
 * Plain data holder for a user's optional id, name and username.
 */
using System;

namespace BelriRa.Views.SaleView
{
    public class UserLookUpModel
    {
        public Guid? Id { get; set; }
        public string Name { get; set; }
        public string UserName { get; set; }
    }
}
