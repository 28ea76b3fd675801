namespace MELDEVIO.CashApp.Logics.Models
{
    /// <summary>
    /// Commission seller of an item line; both fields stay empty for own goods.
    /// </summary>
    public class CommissionInfo
    {
        public string TIN { get; set; }
        public string PINFL { get; set; }
    }
}
