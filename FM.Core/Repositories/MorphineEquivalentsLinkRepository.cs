/*
 * Stores and returns an ordered list of named links for morphine equivalents. StoreLinks replaces
 * the whole table in one submit, and GetAll reads it back sorted by the stored order. The order of
 * the list passed to StoreLinks is therefore the order GetAll returns.
 */
using FM.Common.DataModel;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FM.Core.Repositories
{
    internal class MorphineEquivalentsLinkRepository : IMorphineEquivalentsLinkRepository
    {
        private readonly IDataContextProvider dataContextProvider;

        public MorphineEquivalentsLinkRepository(IDataContextProvider dataContextProvider)
        {
            this.dataContextProvider = dataContextProvider;
        }

        public IList<MorphineEquivelantLink> GetAll()
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                var links = db.OpioidHyperlinkEntities.OrderBy(x => x.Order).ToList();

                // Both branches yield a list, so callers get an empty list rather than null when
                // no links are stored.
                if (links.Any())
                {
                    return links.Select(x => new MorphineEquivelantLink()
                    {
                        Id = x.Id,
                        Name = x.Name,
                        Url = x.Url,
                        Order = x.Order
                    }).ToList();
                }
                return new List<MorphineEquivelantLink>();
            }
        }

        public void StoreLinks(IList<MorphineEquivelantLink> links)
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                // Links with a blank name or URL are dropped, but Order is the position in the
                // unfiltered input. Input [A, blank, C] stores A with Order 0 and C with Order 2.
                // Every link gets a new Id on each call.
                var newLinks = links
                    .Where(x => !String.IsNullOrWhiteSpace(x.Name) && !String.IsNullOrWhiteSpace(x.Url))
                    .Select(x => new OpioidHyperlinkEntity()
                    {
                        Id = SequentialGuid.NewGuid(),
                        Name = x.Name,
                        Url = x.Url,
                        Order = links.IndexOf(x)
                    })
                    .ToList();

                // Deleting all existing rows and inserting the new ones are queued together, then
                // written by a single SubmitChanges.
                db.OpioidHyperlinkEntities.DeleteAllOnSubmit(db.OpioidHyperlinkEntities);
                db.OpioidHyperlinkEntities.InsertAllOnSubmit(newLinks);
                db.SubmitChanges();
            }
        }
    }
}
