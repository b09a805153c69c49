namespace FM.Common.ClientServerApi.Admin
{
	/// <summary>
	/// Atc is the zero value, so an unset field reads as Atc.
	/// </summary>
	public enum AKElementType
	{
		Atc,
		Virkestoff,
		// Members the callers in the other parts name (appended; values follow on in declared order).
		ATCItem,
		ProductItem,
		// Other names the callers use for members above (same value).
		ATC = Atc,
	}
}
