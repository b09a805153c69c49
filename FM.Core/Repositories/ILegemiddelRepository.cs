/*
 * Declares read access to three kinds of Oppf legemiddel records, merkevare, virkestoff and
 * pakning, each fetchable by a single id, by a batch of ids or by FEST id. Further calls map oppf
 * ids to merkevare ids and fetch Forskrivning models by virkestoff id; the Forskrivning alias
 * marks which return types come from that namespace rather than from M30.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel.M30.V2013_10_08;
using Forskrivning = FM.Common.DataModel.Forskrivning.V2013_10_08;

namespace FM.Core.Repositories
{
    public interface ILegemiddelRepository
    {
        OppfLegemiddelMerkevare GetLegemiddelMerkevare(string legemiddelMerkevareId);
        OppfLegemiddelVirkestoff GetLegemiddelVirkestoff(string legemiddelVirkestoffId);
        OppfLegemiddelpakning GetLegemiddelpakning(string legemiddelpakningId);
        IEnumerable<OppfLegemiddelMerkevare> GetLegemiddelMerkevare(IEnumerable<string> legemiddelMerkevareIds);
        IEnumerable<OppfLegemiddelVirkestoff> GetLegemiddelVirkestoff(IEnumerable<string> legemiddelVirkestoffIds);
        IEnumerable<OppfLegemiddelpakning> GetLegemiddelpakning(IEnumerable<string> legemiddelpakningIds);
  
        OppfLegemiddelMerkevare GetLegemiddelMerkevareByFestId(string festId);
        OppfLegemiddelVirkestoff GetLegemiddelVirkestoffByFestId(string festId);
        OppfLegemiddelpakning GetLegemiddelpakningByFestId(string festId);
 
        Tuple<IList<string>, IList<string>> Exists(IEnumerable<string> legemiddelMerkevareIds);  
        /// <summary>
        /// The first map gives one merkevare id per oppf id; the second gives a list of merkevare
        /// ids per pakning oppf id.
        /// </summary>
        IDictionary<string, string> GetLegemiddelMerkevareIdsByOppfIds(IEnumerable<string> oppfIds);
        IDictionary<string, IList<string>> GetLegemiddelMerkevareIdsByLegemiddelpakningOppfIds(IEnumerable<string> oppfIds);

        IList<Forskrivning.LegemiddelMerkevare> GetLegemiddelMerkevaresByVirkestoffId(string virkestoffId);
        IList<Forskrivning.LegemiddelVirkestoff> GetLegemiddelVirkestoffsByVirkestoffId(string virkestoffId);
    }
}
