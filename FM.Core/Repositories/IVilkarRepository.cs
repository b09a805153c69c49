/*
 * Looks up Vilkar and OppfVilkar entries by string id, with a single-id and a batch overload for
 * each; every form returns a sequence.
 */
using System.Collections.Generic;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Core.Repositories
{
    public interface IVilkarRepository
    {
        IEnumerable<Vilkar> GetActiveAndValidVilkarById(string id);
        IEnumerable<OppfVilkar> GetActiveAndValidOppfVilkarById(string id);

        IEnumerable<Vilkar> GetActiveAndValidVilkarById(IEnumerable<string> ids);
        IEnumerable<OppfVilkar> GetActiveAndValidOppfVilkarById(IEnumerable<string> ids);
    }
}
