/*
 * Declares the outcome of a validation check: success flag plus error message.
 */
namespace FM.Client.Model.EpjApi.ValidatorHelpers
{
    public interface IValidationResponse
    {
        bool Successful { get; }
        string ErrorMessage { get; }
    }
}
