/*
 * Gender codes with explicit values 1, 2 and 9 to 12; no member is 0, so default(CsGenderEnum)
 * names none.
 */
namespace FM.Common.DataModel
{
	public enum CsGenderEnum
	{
		Male = 1,
		Female = 2,
		UnSpecified = 9,
		NotReported = 10,
		Notknown = 11,
		Undefined = 12
	}
}
