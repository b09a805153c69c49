/*
 * Forwards health-personnel registry searches and validation of local entries to the injected
 * IWcfHpRegistryService. Both methods hand their call to the inherited ExecuteAsync with the flag
 * true and report back only through the given IResult callback.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.Model
{
	public class HpRegistrySearchService: ModelServiceBase, IHpRegistrySearchService
	{
		private readonly IWcfHpRegistryService service;

		public HpRegistrySearchService(IWcfHpRegistryService service)
		{
			this.service = service;
		}

		/// <summary>
		/// Søker i helsepersonell register
		/// </summary>
		public void SearchForHelsePerson(string searchString, int pageSize, int page, bool includeInactive, List<string> localRoles, Action<IResult<ArServiceSearchResult>> callback)
		{
			// Paging values, the include-inactive switch and the local role list go to the service
			// unchanged; no range check on pageSize or page is made here.
			ExecuteAsync(() => service.SearchForHelsePerson(searchString, pageSize, page, includeInactive, localRoles), callback, true);
		}

		/// <summary>
		/// Søker i helsepersonell register basert på ID på hver oppføring.
		/// </summary>
		public void ValidateHpItems(List<IArPersonLocal> items, Action<IResult<System.Collections.Generic.IList<IArPersonLocal>>> callback)
		{
			// Calls the service operation named ValidateItems, so the public method name differs
			// from the service one.
			ExecuteAsync(() => service.ValidateItems(items), callback, true);
		}
	}
}
