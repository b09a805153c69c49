/*
 * Resolves OppfVirkestoff and VirkestoffMedStyrke data from a medication in several shapes: ids,
 * sorted ids, package, brand or ingredient entities, a free-text medication id or a preparation.
 * Several lookups come in pairs, with one form taking a single key and returning one object and
 * another taking several keys and returning a sequence. The last members return a group id, names
 * or ids as strings.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.Forskrivning.V2013_10_08;

namespace FM.Core.Repositories
{
    public interface IVirkestoffRepository
    {
        OppfVirkestoff GetOppfVirkestoffById(string virkestoffId);
        OppfVirkestoff GetOppfVirkestoffBySortedVirkestoffId(string sortedVirkestoffId);
        IEnumerable<OppfVirkestoff> GetOppfVirkestoffsBySortedVirkestoffIds(IEnumerable<string> sortedVirkestoffIds);
        IEnumerable<OppfVirkestoff> GetOppfVirkestoffsByIds(IEnumerable<string> virkestoffIds);
        /// <summary>
        /// The three entity-based lookups below each take a different medication type and all
        /// return OppfVirkestoff sequences.
        /// </summary>
        IEnumerable<OppfVirkestoff> GetOppfVirkestoffsByLegemiddelPakning(Legemiddelpakning legemiddelpakning);
        IEnumerable<OppfVirkestoff> GetOppfVirkestoffsByLegemiddelMerkevare(LegemiddelMerkevare merkevare);
        IEnumerable<OppfVirkestoff> GetOppfVirkestoffsByLegemiddelVirkestoff(LegemiddelVirkestoff legemiddelVirkestoff);
                
        IEnumerable<VirkestoffMedStyrke> GetSortedVirkestoffByLegemiddelMerkevare(LegemiddelMerkevare merkevare);
        IEnumerable<VirkestoffMedStyrke> GetVirkestoffMedStyrkeByLegemiddelMerkevare(string id);

        IEnumerable<VirkestoffMedStyrke> GetSortedVirkestoffByLegemiddelVirkestoff(LegemiddelVirkestoff legemiddelVirkestoff);
        IEnumerable<VirkestoffMedStyrke> GetVirkestoffMedStyrkeByLegemiddelVirkestoff(string id);
        
        IEnumerable<VirkestoffMedStyrke> GetSortedVirkestoffByLegemiddelPakning(Legemiddelpakning legemiddelpakning);
        /// <summary>
        /// This overload of the method above takes the package's varenummer string instead of the
        /// Legemiddelpakning entity.
        /// </summary>
        IEnumerable<VirkestoffMedStyrke> GetSortedVirkestoffByLegemiddelPakning(string varenummer);

        OppfVirkestoff GetOppfVirkestoffByFreeTextMedicationId(Guid freeTextMedicationId);
        /// <summary>
        /// Obsolete is set without its error flag, so calls still compile but the compiler warns
        /// with this message.
        /// </summary>
        [Obsolete("DO NOT USE THIS METHOD")]
        IEnumerable<OppfVirkestoff> GetOppfVirkestoffsByLegemiddelBlanding(Legemiddelblanding legemiddelblanding);
        IEnumerable<OppfVirkestoff> GetOppfVirkestoffsByPreparation(Preparation preparation);

        String GetVirkestoffGroupdId(string virkestoffId);
        /// <summary>
        /// Names come back as an IList, so callers can index the result and take its count
        /// directly.
        /// </summary>
        IList<string> GetVirkestoffNames(ReseptDokLegemiddel resDokL);
        IList<string> GetVirkestoffIds(Forskrivning forskrivning);
    }
}
