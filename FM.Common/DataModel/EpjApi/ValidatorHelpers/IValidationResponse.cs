/*
 * Outcome of a validation: a Successful flag plus an ErrorMessage string.
 */
namespace FM.Common.DataModel.EpjApi.ValidatorHelpers
{
    public interface IValidationResponse
    {
        bool Successful { get; }
        string ErrorMessage { get; }
    }
}
