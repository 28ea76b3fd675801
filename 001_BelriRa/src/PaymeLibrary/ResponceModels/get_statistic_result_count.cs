/*
 * Paid and cancelled counts nested in get_statistic_result.
 */
namespace PaymeLibrary.ResponceModels
{
    public class get_statistic_result_count
    {
       public int paid { set; get; }
       public int cancelled { set; get; }
    }
}
