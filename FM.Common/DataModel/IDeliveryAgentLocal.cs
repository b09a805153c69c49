/*
 * Stored delivery agent with a settable Guid Id and an Update returning the local type.
 */
using System;
namespace FM.Common.DataModel
{
	public interface IDeliveryAgentLocal : IDeliveryAgent, IArOrganization, IArItem
	{
	    Guid Id { get; set; }
	    IDeliveryAgentLocal Update(IDeliveryAgent deliveryAgent);
	}
}
