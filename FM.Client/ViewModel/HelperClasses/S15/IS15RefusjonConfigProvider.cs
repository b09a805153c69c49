/*
 * Builds the S15RefusjonConfig for a prescribable object from the patient, user, InstitutedBy and
 * institution, and validates refusjon codes against an InstitutedBy and an Institution.
 */
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.ConditionValidators;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Stds;
using static System.String;
using VALMEBEX.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses.S15
{
    public interface IS15RefusjonConfigProvider
    {
        /// <summary>
        /// isForTemplate defaults to false.
        /// </summary>
        S15RefusjonConfig GetConfig(IPrescribableObject prescribableObject, PatientLimitedInfo patient,
            User user, InstitutedBy institutedBy, Institution institution, bool isForTemplate = false);

        void ValidateReimbursementCodesBasedOnConditions(InstitutedBy institutedBy, Institution institution);
    }
}
