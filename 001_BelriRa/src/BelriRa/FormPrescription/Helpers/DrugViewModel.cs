/*
 * Loads a doctor's prescriptions from the DMED API and turns each one into a flat DrugFlatDto row.
 * Load and Load2 clear Items, fetch a ListPrescriptionResponse through the shared DmedApiClient
 * instance, store it in Model, and then map each entry of Model.data through GetDrugFlatDto.
 * Property-change notifications are raised before and after the fetch so bound views can refresh.
 * Both load methods send the same request and fill the same list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BelriRa.Views;
using BelriRa.Views.DMED;
using BelriRa.Views.DMED.Models;

namespace BelriRa.FormPrescription.Helpers;

internal class DrugViewModel : BaseViewModel
{
    private ListPrescriptionResponse _model;

    private List<DrugFlatDto> _items;
    /// <summary>
    /// Passes invokingControl to the base class and starts with an empty response and list, so
    /// bindings read non-null values before any load.
    /// </summary>
    public DrugViewModel(ISynchronizeInvoke invokingControl = null) : base(invokingControl)
    {
        _model = new ListPrescriptionResponse();
        _items = new List<DrugFlatDto>();
    }

    public ListPrescriptionResponse Model
    {
        get => _model;
        set => _model = value;
    }

    public List<DrugFlatDto> Items
    {
        get => _items;
        set => _items = value;
    }

    /// <summary>
    /// Items is cleared and announced before the request, so a bound view shows an empty list while
    /// the call runs. withoutOrder becomes 1 or 0 in with_without_order. status and pno are
    /// inserted into the path and query as given.
    /// </summary>
    public void Load(string status, string pno,bool withoutOrder)
    {
        Items.Clear();
        RaisePropertyChanged(nameof(Items));

        Model = DmedApiClient.Instance.GET<ListPrescriptionResponse>(
           $"dmed/doctor/prescription/find/{pno}?with_relations=patient,prescription_medications.medication,ingredients&status={status}&include_medication=true&with_without_order={(withoutOrder?1:0)}"
       );

        RaisePropertyChanged(nameof(Model));

        foreach (var prescriptionResource in Model.data)
        {
            Items.Add(GetDrugFlatDto(prescriptionResource));
        }

        RaisePropertyChanged(nameof(Items));
    }
    /// <summary>
    /// Sends the same request and does the same mapping as Load.
    /// </summary>
    public void Load2(string status, string pno,bool withoutOrder)
    {
        Items.Clear();
        RaisePropertyChanged(nameof(Items));

        Model = DmedApiClient.Instance.GET<ListPrescriptionResponse>(
           $"dmed/doctor/prescription/find/{pno}?with_relations=patient,prescription_medications.medication,ingredients&status={status}&include_medication=true&with_without_order={(withoutOrder?1:0)}"
       );

        RaisePropertyChanged(nameof(Model));

        foreach (var prescriptionResource in Model.data)
        {
            Items.Add(GetDrugFlatDto(prescriptionResource));
        }

        RaisePropertyChanged(nameof(Items));
    }

    /// <summary>
    /// Copies the prescription's own fields, then the drug_appointment fields through
    /// null-propagation, so a prescription without an appointment gets nulls there. Only the first
    /// administration time is used.
    /// </summary>
    public DrugFlatDto GetDrugFlatDto(PrescriptionResource priscriptionResource)
    {
        var drugAppointment = priscriptionResource.drug_appointment;
        var dosageForm = drugAppointment?.dosage_form;
        var drugAdministrationRoute = drugAppointment?.drug_administration_route;
        var administrationTime = drugAppointment?.drug_administration_times?.FirstOrDefault();
        // Falls back to an empty list, so each string.Join below yields "" when there is no
        // appointment or medication.
        var medication = drugAppointment?.medication ?? new List<PrescriptionMedication>();

        var item = new DrugFlatDto
        {
            Id = priscriptionResource.id,
            Number = priscriptionResource.number,
            SafeCode = priscriptionResource.safe_code,
            Status = priscriptionResource.status,
            Type = priscriptionResource.type,
            ExpirationDate = priscriptionResource.expiration_date,
            CreatedAt = priscriptionResource.created_at,
            Price = priscriptionResource.price,

            DrugAppointmentId = drugAppointment?.id,
            SingleDose = drugAppointment?.single_dose,
            AdministrationFrequency = drugAppointment?.administration_frequency,
            AdministrationFrequencyMeasure = drugAppointment?.administration_frequency_measure,
            CountDays = drugAppointment?.count_days,
            TotalAmount = drugAppointment?.total_amount,
            RemainCount = drugAppointment?.remaining_count,
            
            ATC = drugAppointment?.atcs?.FirstOrDefault()?.code,
            
        };
        
        // A null atcs adds nothing. ATC above keeps only the first code, while ATCs keeps every
        // distinct code.
        item.ATCs.AddRange(drugAppointment?.atcs?.Select(x => x.code).Distinct() ?? Enumerable.Empty<string>());
        
        // Values are joined in medication order. For example, ids 5 and 7 give "5,7".
        item.MedicationId = string.Join(",", medication?.Select(x => x.id.ToString()));
        item.MedicationTitles.AddRange(medication?.Select(x => x.title)?.Distinct());
        
        

        item.MedicationTitle = string.Join(",", medication?.Select(x => x.title));
        // Each medication contributes title_en, dosage and unit separated by commas, so one
        // medication and two medications both use the same separator.
        item.MedicationTitleEn = string.Join(",", medication?.Select(x => x.title_en+","+x.substance_dosage?.dosage+","+x.substance_dosage?.measurement_unit?.title));
        item.MedicationNumber = string.Join(",", medication?.Select(x => x.number));
        item.SubstanceDosageId = string.Join(",", medication?.Select(x => x.substance_dosage?.id));
        // Dosage and unit are joined with no separator. For example, dosage 500 and unit "mg" give
        // "500mg"; a null part adds nothing to the text.
        item.Dosage = string.Join(",", medication?.Select(x =>x.substance_dosage?.dosage+x.substance_dosage?.measurement_unit?.title));
        item.Dosageis.AddRange(medication?.Select(x =>x.substance_dosage?.dosage+x.substance_dosage?.measurement_unit?.title).Distinct());
        // Removes duplicates from the whole list, including any values it held before the
        // AddRange.
        item.Dosageis = item.Dosageis.Distinct().ToList();
        item.DosageUnit = string.Join(",", medication?.Select(x =>x.substance_dosage?.measurement_unit?.title));
        item.DosageFormId = dosageForm?.id;
        item.DosageFormTitle = dosageForm?.title;
        item.DrugAdministrationRouteId = drugAdministrationRoute?.id;
        item.DrugAdministrationRouteTitle = drugAdministrationRoute?.title;
        item.AdministrationStartTime = administrationTime?.start_time;
        item.AdministrationEndTime = administrationTime?.end_time;

        return item;
    }
}
