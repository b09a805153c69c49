namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public partial class NprReportRepository
    {
        /// <summary>
        /// The candidates of a prescriber's report to the patient register, per patient: the prescriptions the user
        /// is responsible for (RequestedBy), not templates, with one of the ATC codes and a version made in the year.
        /// NprReportGenerator narrows them again by the prescription's own date and ATC codes.
        /// </summary>
        public IList<Tuple<Guid, IList<Guid>>> GetVibItemsForNprReport(Guid userId, int year, IEnumerable<string> atcCodes)
        {
            var atcList = atcCodes.ToList();
            var db = dataContextProvider.GetNewDataContext();
            var pairs = (from prescription in db.PrescriptionEntities
                         join version in db.PrescriptionVersionEntities on prescription.Id equals version.PrescriptionId
                         join treatment in db.TreatmentEntities on prescription.TreatmentId equals (Guid?)treatment.Id
                         where prescription.RequestedBy == userId
                               && !prescription.IsTemplate
                               && atcList.Contains(prescription.Atc)
                               && version.Created.Year == year
                         select new { treatment.PatientId, PrescriptionId = prescription.Id })
                .Distinct()
                .ToList();

            return pairs
                .GroupBy(pair => pair.PatientId)
                .Select(group => new Tuple<Guid, IList<Guid>>(group.Key, group.Select(pair => pair.PrescriptionId).ToList()))
                .ToList();
        }
    }
}
