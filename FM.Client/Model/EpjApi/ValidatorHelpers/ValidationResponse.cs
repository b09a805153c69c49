/*
 * Immutable implementation of IValidationResponse, with values set only in the constructor.
 */
namespace FM.Client.Model.EpjApi.ValidatorHelpers
{
    public class ValidationResponse : IValidationResponse
    {
        /// <summary>
        /// Calling with no arguments gives a success with a null message.
        /// </summary>
        public ValidationResponse(bool successful = true, string errorMessage = null)
        {
            Successful = successful;
            ErrorMessage = errorMessage;
        }

        public bool Successful { get; private set; }
        public string ErrorMessage { get; private set; }
    }
}
