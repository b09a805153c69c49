/*
 * Picks the first http or https web link among the product text sections and strips any fragment
 * from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;

namespace FM.Common.DataModel
{
	public static class FestExtensionMethods
	{
		public static Uri ExtractSpcLink(this IList<Preparatomtaleavsnitt> list)
		{
			// Schemes are compared case-insensitively, and FirstOrDefault gives null when the list
			// is empty or no link matches.
			var spcLink = (from item in (from poa in list select poa.Lenke.Www.V)
						   where (item.Scheme.Equals("http", StringComparison.CurrentCultureIgnoreCase) || item.Scheme.Equals("https", StringComparison.CurrentCultureIgnoreCase))
						   select item).FirstOrDefault();
			if (spcLink != null && !String.IsNullOrEmpty(spcLink.Fragment))
			{
				var uriAsString = spcLink.OriginalString;
				spcLink = new Uri(uriAsString.Substring(0, uriAsString.LastIndexOf("#", StringComparison.Ordinal)));
			}
			return spcLink;

		}
	}
}
