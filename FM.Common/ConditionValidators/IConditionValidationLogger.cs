/*
 * Receives the trace of one condition validation run for a user, a patient and an institutedBy.
 * StartLog with EndLog, and RefusjonCodeStarting with RefusjonCodeFinshed, are named as pairs
 * around Log calls. The interface itself enforces no order.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using VALMEBEX.Common.DataModel;

namespace FM.Common.ConditionValidators
{
	public interface IConditionValidationLogger
	{
		void StartLog(User user, PatientLimitedInfo patient, InstitutedBy institutedBy);
		void Log(StrukturertVilkar strukturertVilkar, ValidationResponse validationResult);
		void RefusjonCodeStarting(string displayName, bool isIcd10, bool isIcpc);
		void RefusjonCodeFinshed(bool codeIsValid);
		void EndLog();
	}
}
