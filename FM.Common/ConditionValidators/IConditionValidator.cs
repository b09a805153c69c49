/*
 * A validator bound read-only to one condition, patient, user and institutedBy; both validate
 * methods return a ValidationResponse.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using VALMEBEX.Common.DataModel;

namespace FM.Common.ConditionValidators
{
	public interface IConditionValidator
	{
		Vilkar Condition { get; }
		PatientLimitedInfo Patient { get; }
		User User { get; }
		InstitutedBy InstitutedBy { get; }

		ValidationResponse Validate();
		ValidationResponse ValidateWithUnstructuredConditions();
	}
}
