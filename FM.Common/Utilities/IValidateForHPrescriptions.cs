/*
 * Decides whether an H-prescription may be issued. Four overloads return an
 * HPrescriptionValidationResult, working from a prescribable object, an ILegemiddel, a VibItem or
 * the inputs alone. A fifth returns a plain bool from the user and a hospital flag. isForTemplate
 * defaults to false.
 */
using FM.Common.ConditionValidators;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning;

namespace FM.Common.Utilities
{
    public interface IValidateForHPrescriptions
    {
        HPrescriptionValidationResult CanIssueHPrescription(IPrescribableObject prescribableObject, ConditionValidatorInputs validatorInputs, bool isForTemplate = false);
        HPrescriptionValidationResult CanIssueHPrescription(ILegemiddel legemiddel, ConditionValidatorInputs validatorInputs, bool isForTemplate = false);
        HPrescriptionValidationResult CanIssueHPrescription(VibItem hPrescription, ConditionValidatorInputs validatorInputs);
        HPrescriptionValidationResult CanIssueHPrescription(ConditionValidatorInputs validatorInputs);
        bool CanIssueHPrescription(User user, bool isHospital);
    }
}
