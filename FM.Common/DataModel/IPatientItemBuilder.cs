/*
 * Builds a PatientItem from a MsgHead patient, optional Utlending data and a nullable frikort
 * flag. The caller chooses whether the last name comes first in the full name.
 */
using M1 = FM.Common.DataModel.M1.V2013_10_08;
using MH = FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Common.DataModel
{
    public interface IPatientItemBuilder
    {
        PatientItem CreateNewPatientItem(
            MH.Patient patient,
            M1.V2013_10_08.Utlending utlending,
            bool? frikort,
            bool showLastNameFirstInFullName
            );
    }
}
