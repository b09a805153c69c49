/*
 * Creates a validator for one Vilkar, either from separate arguments or from bundled
 * ConditionValidatorInputs. The logger, the excluded conditions, the hospital flag and the
 * institution are given to the provider, since IConditionValidator exposes none of them.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using System.Collections.Generic;
using VALMEBEX.Common.DataModel;

namespace FM.Common.ConditionValidators
{
	public interface IConditionValidatorProvider
	{
		IConditionValidator GetConditionValidator(Vilkar condition, PatientLimitedInfo patient, User user, InstitutedBy institutedBy, IConditionValidationLogger logger, IList<CodedValue> excludeConditions, bool isHospital, Institution institution);
		IConditionValidator GetConditionValidator(Vilkar condition, ConditionValidatorInputs inputs);
	}
}
