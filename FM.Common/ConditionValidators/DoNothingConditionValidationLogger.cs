/*
 * Stands in for a null logger in ConditionValidatorProvider, letting ConditionValidator call Log
 * without checking for null.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using VALMEBEX.Common.DataModel;

namespace FM.Common.ConditionValidators
{
    /// <summary>
    /// Logger whose methods all do nothing, used when no logger is supplied.
    /// </summary>
    public class DoNothingConditionValidationLogger : IConditionValidationLogger
    {
        public void EndLog()
        {
           
        }

        public void StartLog(User user, PatientLimitedInfo patient, InstitutedBy institutedBy)
        {
           
        }

        /// <summary>
        /// ConditionValidator calls this for each checked or excluded condition, so ignoring the
        /// entry leaves every validation result unchanged.
        /// </summary>
        public void Log(StrukturertVilkar strukturertVilkar, ValidationResponse validationResult)
        {
        }


        public void RefusjonCodeStarting(string displayName, bool isIcd10, bool isIcpc)
        {
        }

        public void RefusjonCodeFinshed(bool codeIsValid)
        {
        }
    }
}
