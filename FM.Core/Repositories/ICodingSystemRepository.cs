using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using System.Collections.Generic;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Reads coding systems from the drug catalogue.
    /// </summary>
    public interface ICodingSystemRepository
    {
        OppfKodeverk FetchCodingSystem(string infoId);

        IEnumerable<OppfKodeverk> FetchCodingSystems(IEnumerable<string> infoIds);

        /// <summary>
        /// Loads all codingsystems which are either not present in version, or have a different version
        /// </summary>
        /// <returns>Null if nothing has changed, otherwise a list of all coding systems having changed</returns>
        VersionedKodeverks FetchNewerCodingSystemsOrNull(IList<string> infoIds, System.Data.Linq.Binary version);
    }
}
