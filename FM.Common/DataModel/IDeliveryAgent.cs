namespace FM.Common.DataModel
{
	/// <summary>
	/// An organisation that can deliver (pharmacy, bandagist).
	/// </summary>
	public interface IDeliveryAgent : IArOrganization
	{
	}
}
