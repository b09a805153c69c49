namespace FM.Common.DataModel
{
	/// <summary>
	/// A delivery agent as fetched from the register.
	/// </summary>
	public interface IDeliveryAgentAr : IDeliveryAgent, IArOrganizationAr
	{
	}
}
