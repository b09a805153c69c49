/*
 * Wraps an ArOrganization read at a given query time as a delivery agent and passes its display
 * name, bandagist flag and organization number straight through from that item.
 */
using System;
using System.Runtime.Serialization;
using Xml.Schema.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Common.DataModel 
{
	[DataContract]
	public class DeliveryAgentAr : AdrRegItem<ArOrganization>, IDeliveryAgentAr
	{
		public DeliveryAgentAr(ArOrganization arItem, DateTime queryTime)
		{
			ArItem = arItem;
			QueryTime = queryTime;
		}
		public override string DisplayName 
		{
			get 
			{
				return ArItem.DeliveryRequestInformation;
			}
		}

		public bool IsBandagist 
		{
			get
			{
				return ArItem.IsBandagist;
			}
		}


        public string OrganizationNumber => ArItem.OrganizationNumber;

        /// <summary>
        /// Always null, so this wrapper never reports a parent organization.
        /// </summary>
        public string ParentOrganizationNumber => null;
    }
}
