/*
 * Describes one drug by putting the smaller resource types together: a route, a dosage form, an
 * Atc entry, multilingual producer and country names, and a list of medications. The reference and
 * nullable members stay null until they are set, and the bool flags stay false.
 */
using System.Collections.Generic;

namespace BelriRa.Views.DMED.Models
{
    public class DrugItemResource
    {
        public int? Id { get; set; }
        public DrugMultilangResource Title { get; set; }
        public string Gtin { get; set; }
        public DrugAdministrationRouteResource DrugAdministrationRoute { get; set; }
        public DrugDosageFormResource DosageForm { get; set; }
        public DrugAtcResource Atc { get; set; }
        public bool CanUsedAsDrug { get; set; }
        public bool CanUsedAsSolvent { get; set; }
        public DrugMultilangResource Producer { get; set; }
        public DrugMultilangResource Country { get; set; }
        public int? DosageFormQuantity { get; set; }
        public bool HasNpp { get; set; }
        /// <summary>
        /// Stays null rather than empty unless a list is assigned, so check it before you iterate.
        /// </summary>
        public List<DrugMedicationResource> Medications { get; set; }
    }
}
