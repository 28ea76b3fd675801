/*
 * Holds a nullable id and an optional start and end time, either of which may be absent.
 */
using System;

namespace BelriRa.Views.DMED.Models
{
    public class PrescriptionDrugAdministrationTimeResource
    {
        public int? id { get; set; }
        public DateTime? start_time { get; set; }
        public DateTime? end_time { get; set; }
    }
}
