/*
 * Searches for HelsePerson entries page by page, optionally including inactive ones, and validates
 * local IArPersonLocal items. Both return through callbacks.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.Model
{
    public interface IHpRegistrySearchService
    {
        void SearchForHelsePerson(string searchString, int pageSize, int page, bool includeInactive, List<string> localRoles, Action<IResult<ArServiceSearchResult>> callback);
        void ValidateHpItems(List<IArPersonLocal> items, Action<IResult<IList<IArPersonLocal>>> callback);
    }
}
