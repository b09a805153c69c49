using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.Framework;
using VALMEBEX.Common.DataModel;

namespace FM.Common.ConditionValidators
{
    /// <summary>
    /// The whole validation mechanism is based on Inversion of Control. We cannot have a single class that determines
    /// the actual validation work so there has to be a factory to provide the actual validator.
    /// </summary>
    public class ConditionValidatorProvider : IConditionValidatorProvider
    {
        private readonly IServiceLocator serviceLocator;

        /// <summary>
        /// Constructing the provider
        /// </summary>
        /// <param name="serviceLocator">
        /// Needed for trivial language constructs like the "using" pattern
        /// and for finding out which structured validator should be passed to the individual condition validator.
        /// </param>
        public ConditionValidatorProvider(IServiceLocator serviceLocator)
        {
            this.serviceLocator = serviceLocator;
        }

        /// <summary>
        /// Creates a validator for one condition in the g5.
        /// </summary>
        /// <param name="condition">The condition to validate</param>
        /// <param name="patient">
        /// The patient for whom the validation is being done. If the user has not selected a patient yet
        /// when trying to validate based on added medication for example, he can be null here.
        /// </param>
        /// <param name="user">The user that is trying to create the prescription.</param>
        /// <param name="institutedBy">Which institution the user is acting on behalf of, if any.</param>
        /// <param name="logger"> </param>
        /// <param name="excludeConditions"> </param>
        /// <param name="isHospital"></param>
        /// <returns></returns>
        public IConditionValidator GetConditionValidator(Vilkar condition, PatientLimitedInfo patient, User user, InstitutedBy institutedBy, IConditionValidationLogger logger, IList<CodedValue> excludeConditions, bool isHospital, Institution institution)
        {
            // A null logger becomes the no-op logger so that ConditionValidator can call Log
            // without null checks.
            if (logger == null)
            {
                logger = new DoNothingConditionValidationLogger();
            }
            return new ConditionValidator(condition, serviceLocator, patient, user, institutedBy, logger, excludeConditions, isHospital, institution);
        }

        /// <summary>
        /// Unpacks the inputs into the other overload; inputs must not be null.
        /// </summary>
        public IConditionValidator GetConditionValidator(Vilkar condition, ConditionValidatorInputs inputs)
        {
            return GetConditionValidator(condition, inputs.Patient, inputs.User, inputs.InstitutedBy, inputs.Logger, inputs.ExcludeConditions, inputs.IsHospital, inputs.Institution);
        }
    }
}
