namespace FM.Common.ConditionValidators
{
    /// <summary>
    /// This holds the validation result for a structured condition.
    /// </summary>
    public class ValidationResponse: IValidationResponse
    {
        /// <summary>
        /// Gets a value indicating whether the validation was successful or not.
        /// </summary>
        public bool Successful { get; private set; }

        /// <summary>
        /// Gets the error message indicating why the validation has failed.
        /// </summary>
        public string ErrorMessage { get; private set; }

        /// <summary>
        /// Gets the <see cref="StructuredConditions"/> that failed if any.
        /// </summary>
        public StructuredConditions? FailedCondition { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationResponse"/> class.
        /// </summary>
        public ValidationResponse()
            : this(true, string.Empty, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationResponse"/> class.
        /// </summary>
        /// <param name="successful">Flag to inidicate that the validation was successful or not.</param>
        /// <param name="errorMessage">The error message accompaning the validation.</param>
        /// <param name="failedCondition">The <see cref="StructuredConditions"/> that failed if any. Else an <see cref="null"/> value will be supplied.</param>
        public ValidationResponse(bool successful, string errorMessage, StructuredConditions? failedCondition)
        {
            // Callers read Successful first; FailedCondition is null on success.
            this.Successful = successful;
            // A null message is stored as empty, so ErrorMessage is never null.
            this.ErrorMessage = errorMessage ?? string.Empty;
            this.FailedCondition = failedCondition;
        }
    }
}
