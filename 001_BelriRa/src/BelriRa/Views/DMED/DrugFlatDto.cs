/*
 * A flat, display-oriented record of one drug prescription entry. Its DisplayName attributes give
 * Russian captions to tools that read System.ComponentModel metadata. Raw Status and Type codes
 * are stored as received, and read-only properties turn them into captioned display text on each
 * read. The constructor creates the four list properties empty, while scalar fields start as null
 * or false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BelriRa.Views.DMED
{
    public class DrugFlatDto
    {
        public bool Selected { get; set; }

        [DisplayName("ID")]
        public int? Id { get; set; }

        [DisplayName("Номер")]
        public string Number { get; set; }

        [DisplayName("Код безопасности")]
        public string SafeCode { get; set; }

        /// <summary>
        /// Holds the raw status code that StatusDisplay maps. It has no DisplayName, so only the
        /// mapped text carries the status caption.
        /// </summary>
        public string Status { get; set; }

        [DisplayName("Статус")]
        public string StatusDisplay
        {
            get
            {
                // The match is exact and case-sensitive. For example, "FINISHED" maps to its
                // label, but "finished", null or any unlisted code falls through to "NO_INFO".
                // Nothing is cached, so changing Status changes the next read.
                switch (Status)
                {
                    case "PREPARED":
                        return "ВЫПИСАН";
                    case "CANCELED":
                        return "ОТМЕНЕН";
                    case "IN_PROGRESS":
                        return "В ПРОГРЕССЕ";
                    case "WAITING":
                        return "ЖДЕТ";
                    case "FINISHED":
                        return "ЗАВЕРШЕН";
                    case "CHANGED":
                        return "СООРУЖЕННА";
                    case "CLOSED":
                        return "ЗАКРЫТ";
                    case "ACTIVE":
                        return "АКТИВНА";
                    default:
                        return "NO_INFO";

                }
            }
        }

        /// <summary>
        /// Holds the raw type code that TypeDisplay maps. Like Status, it has no caption of its
        /// own.
        /// </summary>
        public string Type { get; set; }

        [DisplayName("Тип")]
        public string TypeDisplay
        {
            get
            {
                // Only "LIST" and "EPISODE" are recognised. Any other value, including null,
                // returns "NO_INFO".
                switch (Type)
                {
                    case "LIST":
                        return "ПРЕПАРАТ";
                    case "EPISODE":
                        return "ЭПИЗОДИЧЕСКИЙ";
                    default:
                        return "NO_INFO";

                }
            }
        }


        [DisplayName("Дата истечения срока")]
        public DateTime? ExpirationDate { get; set; }

        [DisplayName("Дата выписки")]
        public DateTime? CreatedAt { get; set; }

        [DisplayName("ID назначения")]
        public int? DrugAppointmentId { get; set; }

        [DisplayName("Разовая доза")]
        public string SingleDose { get; set; }

        [DisplayName("Частота применения")]
        public int? AdministrationFrequency { get; set; }

        [DisplayName("Ед. измерения частоты применения")]
        public string AdministrationFrequencyMeasure { get; set; }

        [DisplayName("Количество дней")]
        public int? CountDays { get; set; }

        [DisplayName("Общее количество")]
        public int? TotalAmount { get; set; }

        [DisplayName("Выдача (количество)")]
        public int? RemainCount { get; set; }

        [DisplayName("ID лекарства")]
        public string MedicationId { get; set; }

        [DisplayName("Название лекарства")]
        public string MedicationTitle { get; set; }

        /// <summary>
        /// This list and the other List&lt;string&gt; properties sit alongside single-value fields
        /// of similar names but carry no DisplayName. Nothing here keeps them in step with those
        /// fields.
        /// </summary>
        public List<string> MedicationTitles { get; set; }

        [DisplayName("Название на английском")]
        public string MedicationTitleEn { get; set; }

        [DisplayName("Номер лекарства")]
        public string MedicationNumber { get; set; }

        [DisplayName("ID дозировки")]
        public string SubstanceDosageId { get; set; }

        [DisplayName("Дозировка")]
        public string Dosage { get; set; }

        public List<string> Dosageis { get; set; }

        [DisplayName("Единица измерения дозы")]
        public string DosageUnit { get; set; }

        public List<string> DosageUnits { get; set; }

        [DisplayName("ID формы дозировки")]
        public int? DosageFormId { get; set; }

        [DisplayName("Форма дозировки")]
        public string DosageFormTitle { get; set; }

        [DisplayName("ID способа введения")]
        public int? DrugAdministrationRouteId { get; set; }

        [DisplayName("Способ введения")]
        public string DrugAdministrationRouteTitle { get; set; }

        [DisplayName("Время начала приёма")]
        public DateTime? AdministrationStartTime { get; set; }

        [DisplayName("Время окончания приёма")]
        public DateTime? AdministrationEndTime { get; set; }

        [DisplayName("АТХ")]
        public string ATC { get; set; }

        public List<string> ATCs { get; set; }

        /// <summary>
        /// Price is stored as text, and no numeric parsing or formatting happens in this class.
        /// </summary>
        [DisplayName("Цена")]
        public string Price { get; set; }




        /// <summary>
        /// Creating the lists here lets callers add items without a null check. This holds only for
        /// objects built through this constructor, since the setters can still assign null later.
        /// </summary>
        public DrugFlatDto()
        {
            MedicationTitles = new List<string>();
            Dosageis = new List<string>();
            DosageUnits = new List<string>();
            ATCs = new List<string>();
        }

    }
}
