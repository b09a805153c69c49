namespace FM.Common.DataModel
{
	/// <summary>
	/// A service in the address register.
	/// </summary>
	public interface IArService : IArItem
	{
	}
}
