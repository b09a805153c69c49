namespace FM.Common.DataModel
{
	/// <summary>
	/// An address register entry as fetched from the register.
	/// </summary>
	public interface IArItemAr : IArItem
	{
	}
}
