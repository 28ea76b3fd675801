/*
 * Describes one drug appointment inside a prescription, read by Json.NET with snake_case names
 * matching the JSON keys. Nested resources carry the medication, dosage form, route and
 * administration times.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace BelriRa.Views.DMED.Models
{
    public class PrescriptionDrugAppointmentResource
    {
        public int? id { get; set; }
        public String single_dose { get; set; }
        public int? administration_frequency { get; set; }
        public String administration_frequency_measure { get; set; }
        public int? count_days { get; set; }
        public int? total_amount { get; set; }
        public int remaining_count { get; set; }
        /// <summary>
        /// SingleOrArrayConverter lets a lone medication object in the JSON still arrive as a
        /// one-item list.
        /// </summary>
        [JsonConverter(typeof(SingleOrArrayConverter<PrescriptionMedication>))]
        public List<PrescriptionMedication> medication { get; set; }
        public List<PrescriptionATCResource> atcs;
        public PrescriptionDosageFormResource dosage_form { get; set; }
        public PrescriptionDrugAdministrationRouteResource drug_administration_route { get; set; }
        public List<PrescriptionDrugAdministrationTimeResource> drug_administration_times { get; set; }
    }
}
