/*
 * Statistics totals: an amount, a cancelled count, and nested paid and cancelled counts.
 */
namespace PaymeLibrary.ResponceModels
{
    public class get_statistic_result
    {
        public int amount { set; get; }
        public int cancelled { set; get; }
        public get_statistic_result_count get_statistic_result_count { set; get; }
    }
}
