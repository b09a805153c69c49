/*
 * One prescription row of the report, with its deliveries. Every field is a caller-formatted
 * string except the Guid Id. Deliveries starts empty and is filled through the list itself, since
 * only its setter is private.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FM.WebReports.Models
{
    public class HReportPrescription
    {
        public HReportPrescription(Guid id,
                            string patientName,
                            string patientId,
                            string medicationName,
                            string refusjonshjemmel,
                            string date,
                            string countyId,
                            string prescribedBy)
        {
            Id = id;
            PatientName = patientName;
            PatientId = patientId;
            MedicationName = medicationName;
            Refusjonshjemmel = refusjonshjemmel;
            Date = date;
            CountyId = countyId;
            PrescribedBy = prescribedBy;
            // Created here so Deliveries is never null, and the exporters loop over it without a
            // check.
            Deliveries = new List<HReportDelivery>();
        }

        public Guid Id { get; private set; }
        public string PatientName { get; private set; }
        public string PatientId { get; private set; }
        public string MedicationName { get; private set; }
        public string Refusjonshjemmel { get; private set; }
        public string Date { get; private set; }
        public string CountyId { get; private set; }
        public string PrescribedBy { get; private set; }

        /// <summary>
        /// Delivery dates joined with commas in list order, so two deliveries give "d1,d2"; it is
        /// an empty string when there are none.
        /// </summary>
        public string DeliveryDates { get { return string.Join(",", Deliveries.Select(x => x.DeliveryDate)); } }

        public IList<HReportDelivery> Deliveries { get; private set; }
    }
}
