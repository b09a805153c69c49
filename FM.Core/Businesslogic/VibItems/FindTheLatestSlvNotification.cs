/*
 * Reads the SLV notifications for a prescription item from the warning service and converts each
 * XML element to OppfVarselSlv. It returns either the whole list or the latest Tidspunkt among
 * them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using System.Linq;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Core.Businesslogic.VibItems
{
	public class FindTheLatestSlvNotification : IFindTheLatestSlvNotification
	{
		private readonly IWcfSlvWarningService slvWarningService;

		public FindTheLatestSlvNotification(IWcfSlvWarningService slvWarningService)
		{
			this.slvWarningService = slvWarningService;
		}


		public DateTime? FindRegistrationDateOfLatestSlvNotification(VibItem item)
		{
			IList<XElement> slvNotifications = slvWarningService.GetVarselSlvForVibItem(item);
			// With no notifications the result is null.
			if (slvNotifications.Any())
			{
				//find latest date
				return slvNotifications.Select(notification => (OppfVarselSlv)notification).Max(x => x.Tidspunkt);
			}
			return null;
		}

		public IList<OppfVarselSlv> FindSlvNotifications(VibItem item)
		{
			// Calls the service on every call; nothing is cached.
			return slvWarningService.GetVarselSlvForVibItem(item).Select(notification => (OppfVarselSlv)notification).ToList();
		}
	}
}
