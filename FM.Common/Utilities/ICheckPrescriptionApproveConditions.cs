/*
 * Approval checks on prescriptions. The atc-group check for a patient comes in two forms: one
 * takes a VibItem, the other takes separate atc, hasRefusjon and requiresDrugAuthorization values.
 * There are also age and gender conditions and a test on an atc string. The H-resept check
 * receives its registry provider, validator and clock as parameters.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.Framework;
using VALMEBEX.Common.DataModel;

namespace FM.Common.Utilities
{
    public interface ICheckPrescriptionApproveConditions
    {
        bool CheckAtcGroupForPatient(VibItem vibItem, PatientLimitedInfo patientLimitedInfo);
        bool CheckAtcGroupForPatient(string atc, bool hasRefusjon, bool requiresDrugAuthorization, PatientLimitedInfo patientLimitedInfo);
        bool AgeAndGenderForAtcGroupConditions(PatientLimitedInfo patientLimitedInfo);
        bool IsHReseptAndCanNotPrescribe(Framework.IDevTestRegistryProvider devTestRegistryProvider, IValidateForHPrescriptions validateForHPrescriptions, IClock clock, User user, PatientLimitedInfo patient, VibItem vibItem, bool isHospital);
        bool StartsWithKnownGroup(string atc);
    }
}
