/*
 * Names the structured conditions a validation can fail on. Values are implicit, so the number in
 * a name is not its value: StructuredCondition1 is 0, StructuredCondition10 is 9 and
 * StructuredCondition20 is 10.
 */
namespace FM.Common.ConditionValidators
{
	public enum StructuredConditions
	{
		StructuredCondition1,
		StructuredCondition2,
		StructuredCondition3,
		StructuredCondition4,
		StructuredCondition5,
		StructuredCondition6,
		StructuredCondition7,
		StructuredCondition8,
		StructuredCondition9,
		StructuredCondition10,
		StructuredCondition20,
		StructuredCondition21,
		SakkyndigRefOk,
		SakkyndigRekvisisjonOk,
		SpesialisthelsetjenestenOk,
		AnnenUtstederHarFalt16Ok,
		AnnenUtstederHarFalt17Ok,
		AnnenUtstederHarFalt18Ok,
		AnnenUtstederHarFalt19Ok,
		CourseForTreatmentHasNotBeenMade
	}
}
