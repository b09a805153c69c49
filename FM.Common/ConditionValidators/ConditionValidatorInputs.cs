/*
 * Groups the arguments that ConditionValidatorProvider unpacks, one property per parameter, to
 * build a ConditionValidator for one condition.
 */
using System.Collections.Generic;
using FM.Common.DataModel;
using VALMEBEX.Common.DataModel;

namespace FM.Common.ConditionValidators
{
    public class ConditionValidatorInputs
    {
        public User User { get; set; }
        public PatientLimitedInfo Patient { get; set; }
        public InstitutedBy InstitutedBy { get; set; }
        /// <summary>
        /// Null is allowed, because the provider substitutes a do-nothing logger.
        /// </summary>
        public IConditionValidationLogger Logger { get; set; }
        public IList<CodedValue> ExcludeConditions { get; set; }
        public Institution Institution { get; set; }
        public bool IsHospital { get; set; }
    }
}
