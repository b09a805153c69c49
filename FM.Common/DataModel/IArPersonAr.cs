namespace FM.Common.DataModel
{
	/// <summary>
	/// A person as fetched from the register.
	/// </summary>
	public interface IArPersonAr : IArPerson, IArItemAr
	{
	}
}
