/*
 * Report root for one institution and date range that groups prescriptions by ward; wards are
 * created on first request by name and handed out sorted by name.
 */
using System.Collections.Generic;
using System.Linq;

namespace FM.WebReports.Models
{
    public class HReport
    {
        readonly IList<HReportWard> wards;

        public HReport(string institutionName, string dateInterval)
        {
            InstitutionName = institutionName;
            DateInterval = dateInterval;
            wards = new List<HReportWard>();
        }

        public string InstitutionName { get; private set; }
        public string DateInterval { get; private set; }

        public HReportWard GetWard(string wardName)
        {
            // Linear search with an exact, case-sensitive match, so "Ward A" and "ward a" become
            // two separate wards.
            HReportWard ward = wards.FirstOrDefault(x => x.WardName == wardName);

            if (ward == null)
            {
                ward = new HReportWard(wardName);
                wards.Add(ward);
            }
            return ward;
        }

        /// <summary>
        /// Builds a new sorted list on every access; changing that list does not change the
        /// report's wards.
        /// </summary>
        public IList<HReportWard> OrderedWards { get { return wards.OrderBy(x => x.WardName).ToList(); } }
    }
}
