/*
 * Checks one structured condition, taking the patient, user, InstitutedBy, institution and
 * hospital flag on each call instead of holding them as properties.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using VALMEBEX.Common.DataModel;

namespace FM.Common.ConditionValidators
{
	public interface IStructuredConditionValidator
	{
		ValidationResponse Validate(StrukturertVilkar structuredCondition, PatientLimitedInfo patient, User user, InstitutedBy institutedBy, Institution institution, bool isHospital);
	}
}
