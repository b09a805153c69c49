/*
 * Holds one ward's prescriptions in insertion order and hands them out sorted for display and
 * export.
 */
using System.Collections.Generic;
using System.Linq;

namespace FM.WebReports.Models
{
    public class HReportWard
    {
        readonly IList<HReportPrescription> prescriptions;

        public HReportWard(string wardName)
        {
            WardName = wardName;
            prescriptions = new List<HReportPrescription>();
        }

        public string WardName { get; private set; }

        public IList<HReportPrescription> OrderedPrescriptions
        {
            get
            {
                // Sorts by these six string keys in this order, ignoring Id and CountyId; OrderBy
                // is stable, so prescriptions equal on all six keys keep their insertion order. A
                // new list is built on each access.
                return prescriptions.OrderBy(x => x.PatientName)
                                    .ThenBy(x => x.PatientId)
                                    .ThenBy(x => x.MedicationName)
                                    .ThenBy(x => x.Refusjonshjemmel)
                                    .ThenBy(x => x.Date)
                                    .ThenBy(x => x.PrescribedBy)
                                    .ToList();
            }
        }

        /// <summary>
        /// Counts the stored list directly, without copying or sorting it.
        /// </summary>
        public int PrescriptionsCount { get { return prescriptions.Count; } }

        /// <summary>
        /// No duplicate check, so adding the same prescription twice lists it twice.
        /// </summary>
        public void AddPrescription(HReportPrescription prescription)
        {
            prescriptions.Add(prescription);
        }
    }
}
