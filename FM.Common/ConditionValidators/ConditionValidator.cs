using System;
using System.Collections.Generic;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.Framework;
using VALMEBEX.Common.DataModel;

namespace FM.Common.ConditionValidators
{
    /// <summary>
    /// Validates a single conditon from the g5 file, by delegating the work to several other processes.
    /// </summary>
    public class ConditionValidator : IConditionValidator
    {
        private readonly IServiceLocator serviceLocator;
        private readonly IList<CodedValue> excludeConditions;    
        private readonly IConditionValidationLogger logger;
       
        private readonly bool isHospital;
        private readonly Institution institution;

        /// <summary>
        /// Condition numbers that ValidateWithUnstructuredConditions treats as needing an
        /// InstitutedBy for refund conditions in hospitals. The list is public static and mutable,
        /// so changes to it affect every validator.
        /// </summary>
        public static List<string> InstitutedByConditions = new List<string>() { "46", "182", "54", "181", "30", "185", "153", "45", "162", "146", "132", "12", "55", "9", "7", "38", "118", "59", "125", "183", "31" };


        /// <summary>
        /// The presciption within which the conditions are being validated (if any).
        /// </summary>
        public Vilkar Condition { get; private set; }

        /// <summary>
        /// The patient for whom are the conditon being validated (if any).
        /// </summary>
        public PatientLimitedInfo Patient { get; private set; }

        /// <summary>
        /// The user who is trying to create the prescription (if any).
        /// </summary>
        public User User { get; private set; }

        /// <summary>
        /// Where the user is acting on behalf of, if any.
        /// </summary>
        public InstitutedBy InstitutedBy { get; private set; }


        /// <summary>
        /// Construct the validator for a single conditon
        /// </summary>
        /// <param name="condition">The condition to validate</param>
        /// <param name="serviceLocator">Needed for trivial language constructs like the "using" pattern.</param>
        /// <param name="patient">
        /// The patient for whom the validation is being performed.
        /// If a patient is not selected yet for example when validating a newly added / modified medication
        /// then this paramter will be < null >.
        /// User on the other hand cannot be null.
        /// </param>
        /// <param name="user">The user trying to create the prescription.</param>
        /// <param name="institutedBy">Which institution the user is acting on behalf of, if any.</param>
        /// <param name="logger"> </param>
        /// <param name="excludeConditions"> </param>
        /// <param name="isHospital"></param>
        /// <param name="institution"></param>
        public ConditionValidator(Vilkar condition, IServiceLocator serviceLocator, PatientLimitedInfo patient, User user, InstitutedBy institutedBy, IConditionValidationLogger logger, IList<CodedValue> excludeConditions, bool isHospital, Institution institution)
        {

            // A null condition is rejected at once, because both validate methods iterate its
            // StrukturertVilkar.
            if (condition == null)
            {
                throw new ArgumentNullException("condition");
            }
            // Either patient or user may be null, but not both; structured validators must handle
            // whichever one is missing.
            if (patient == null && user == null)
            {
                throw new ArgumentException("patient and user both null");
            }

            Condition = condition;
            Patient = patient;
            User = user;
            InstitutedBy = institutedBy;
            this.serviceLocator = serviceLocator;
            this.excludeConditions = excludeConditions;
            this.isHospital = isHospital;
            this.institution = institution;
            this.logger = logger;
        }

        /// <summary>
        /// Performs the actual validation.
        /// </summary>
        /// <returns>
        /// <para>A <code>ValidationResult</code> which is one of these values:</para>
        /// <para><ul>
        ///   <li>
        ///   <code>ValidatoinResult.SUCCESS</code> if the conditions passed.
        ///   </li>
        ///   <li>
        ///   <code>ValidatoinResult.MERE_INFO_TO_USER</code> if additional information may need to be displayed
        ///   to the user as a reuslt of the structured condition validaiton.
        ///   </li>
        ///   <li>
        ///   <code>ValidatoinResult.NEEDS_AUTHORISATION</code> if the current user lacks the necessary credentials
        ///   to line up the prescription.
        ///   </li>
        ///   <li>
        ///   <code>ValidatoinResult.INVALID</code> if the validation of one of the conditions failed
        ///   and all normal means of triggering a legal line-up procedure were exhausted.
        ///   </li>
        /// </ul>
        /// </para>
        /// </returns>
        public ValidationResponse Validate()
        {
            var result = new ValidationResponse();
            // Validation stops at the first failing structured condition. If there are no
            // structured conditions, the default ValidationResponse is returned.
            foreach (var condition in Condition.StrukturertVilkar)
            {
                // A null exclude list means nothing is excluded; matching relies on how CodedValue
                // defines equality.
                if (excludeConditions == null || !excludeConditions.Contains(condition.Type))
                {
                    var validator = serviceLocator.TryGetNamed<IStructuredConditionValidator>(condition.Type.V);
                    // A condition type with no registered validator counts as the default
                    // response, which Successful must treat as a pass for validation to go on.
                    result = validator != null ? validator.Validate(condition, Patient, User, InstitutedBy,institution, isHospital) : new ValidationResponse();
                    // Every checked condition is logged, failures included, before the method may
                    // return.
                    logger.Log(condition, result);
                    if (!result.Successful)
                    {
                        return result;                        
                    }
                }
                else
                {
                    // Excluded conditions are logged as unsuccessful yet do not stop validation or
                    // change the result.
                    logger.Log(condition, new ValidationResponse(false, "Condition excluded by exclude list", null));
                }
            }
            // The result is that of the last non-excluded condition checked.
            return result;
        }

        /// <summary>
        /// Same loop as Validate, followed by one extra unstructured rule.
        /// </summary>
        public ValidationResponse ValidateWithUnstructuredConditions()
        {
            var result = new ValidationResponse();
            foreach (var condition in Condition.StrukturertVilkar)
            {
                if (excludeConditions == null || !excludeConditions.Contains(condition.Type))
                {
                    var validator = serviceLocator.TryGetNamed<IStructuredConditionValidator>(condition.Type.V);
                    result = validator != null ? validator.Validate(condition, Patient, User, InstitutedBy, institution , isHospital) : new ValidationResponse();
                    logger.Log(condition, result);
                    if (!result.Successful)
                    {
                        return result;                        
                    }
                }
                else
                {
                    logger.Log(condition, new ValidationResponse(false, "Condition excluded by exclude list", null));
                }
            }
            // In a hospital with no InstitutedBy, a refund condition whose number is in
            // InstitutedByConditions fails with the condition text. This overrides even a
            // successful structured result, but it is only reached when no structured check failed
            // earlier.
            if (isHospital && InstitutedBy == null && InstitutedByConditions.Contains(Condition.VilkarNr) && Condition.Gruppe == ConditionGroup.Refusjon)
            {
                result = new ValidationResponse(false, Condition.Tekst, null);
            }
            return result;
        }
    }
}
