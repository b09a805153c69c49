/*
 * AK element kinds; ATC aliases Atc, so both equal 0.
 */
namespace FM.Common.ClientServerApi.Admin
{
	public enum AKElementType
	{
		Atc,
		Virkestoff,
		ATCItem,
		ProductItem,
		ATC = Atc
	}
}
