/*
 * Reply listing transactions by point next to a timestamp; each Datum holds an amount, operation
 * id, phone and an end time typed as object.
 */
using System.Collections.Generic;

namespace UzumBank_Library.ResponceModels
{
    public class TransactionsByPointsResponceModel
    {
        public List<Datum> data { get; set; }
        public long timestamp { get; set; }
    }

    public class Datum
    {
        public object endTime { get; set; }
        public long amount { get; set; }
        public string operationId { get; set; }
        public string phone { get; set; }
    }
}
