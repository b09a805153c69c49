/*
 * View model that pairs a list of allowed medications with a translated page title; the list is
 * held as passed, and the title is looked up on every read.
 */
using System.Collections.Generic;
using FM.Common.Framework.I18N;
using FM.WebReports.FmDataAccess;

namespace FM.WebReports.Models
{
    public class AllowedMedicationsModel
    {
        public List<HReseptMedicationWithName> AllowedListWithNames { get; set; }
        public string Title { get { return I18NProperties.Instance.WebReportsAllowedMedicationsTitle; } }

        public AllowedMedicationsModel(List<HReseptMedicationWithName> allowedListWithNames)
        {
            AllowedListWithNames = allowedListWithNames;
        }
    }
}
