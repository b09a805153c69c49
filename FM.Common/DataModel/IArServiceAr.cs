namespace FM.Common.DataModel
{
	/// <summary>
	/// A service as fetched from the register.
	/// </summary>
	public interface IArServiceAr : IArService, IArItemAr
	{
	}
}
