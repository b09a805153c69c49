/*
 * A locally kept delivery agent that is refreshed from any other delivery agent through the base
 * organization update.
 */
using Xml.Schema.Linq;
using System.Runtime.Serialization;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Common.DataModel 
{
	[DataContract]
	public class DeliveryAgentLocal : AdrRegOrganizationLocal, IDeliveryAgentLocal
	{
	    public IDeliveryAgentLocal Update(IDeliveryAgent deliveryAgent)
		{
            base.Update(deliveryAgent);
			// Returns itself so the caller can chain calls or store the result.
			return this;
		}
	}
}
