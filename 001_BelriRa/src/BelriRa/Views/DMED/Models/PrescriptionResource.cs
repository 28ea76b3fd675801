/*
 * Models a prescription with its status, type, dates and one drug appointment.
 * ListPrescriptionResponse wraps a list of these under a data key.
 */
using System;
using System.Collections.Generic;

namespace BelriRa.Views.DMED.Models
{
    public class PrescriptionResource
    {
        public int? id { get; set; }
        public string number { get; set; }
        public string safe_code { get; set; }
        public string status { get; set; }
        public string type { get; set; }
        public DateTime? expiration_date { get; set; }
        /// <summary>
        /// Price is held as text, so callers must parse it before doing arithmetic.
        /// </summary>
        public string price { get; set; }
        public DateTime? created_at { get; set; }
        public PrescriptionDrugAppointmentResource drug_appointment { get; set; }
    }
    public class ListPrescriptionResponse
    {
        public List<PrescriptionResource> data { get; set; }
    }
}
