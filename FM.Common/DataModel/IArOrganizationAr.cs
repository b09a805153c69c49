namespace FM.Common.DataModel
{
	/// <summary>
	/// An organisation as fetched from the register.
	/// </summary>
	public interface IArOrganizationAr : IArOrganization, IArItemAr
	{
	}
}
