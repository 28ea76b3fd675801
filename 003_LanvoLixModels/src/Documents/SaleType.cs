/*
 * Kinds of sale with Russian display names, numbered 0 to 3. RetailSale is 0 and so is the default
 * value.
 */
using System.ComponentModel;

namespace LanvoLix.Models.Documents
{
    public enum SaleType
    {
        [Description("Продажа")]
        RetailSale = 0,
        [Description("Возврат")]
        ReturnFromCustomer = 1, 
        [Description("Кредит")]
        CreditSale = 2,
        [Description("Онлайн")]
        Online = 3
    }

}
