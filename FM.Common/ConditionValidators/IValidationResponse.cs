/*
 * Outcome of a validation; FailedCondition is nullable and may name no condition.
 */
namespace FM.Common.ConditionValidators
{
	public interface IValidationResponse
	{
		bool Successful { get; }
		string ErrorMessage { get; }
		StructuredConditions? FailedCondition { get; }
	}
}
