/*
 * Gets the vilkar of a merkevare, pakning or legemiddelvirkestoff, each in two forms: plain Vilkar
 * objects and OppfVilkar records. A Legemiddelblanding preparation has only the OppfVilkar form,
 * so code needing plain Vilkar for a preparation has no method here.
 */
using System.Collections.Generic;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Core.Businesslogic.Medication
{
    public interface ILegemiddelVilkarMapper
    {
        IEnumerable<Vilkar> GetVilkarForLegemiddelMerkevare(LegemiddelMerkevare legemiddelMerkevare);

        IEnumerable<OppfVilkar> GetOppfVilkarForLegemiddelMerkevare(LegemiddelMerkevare legemiddelMerkevare);

        IEnumerable<Vilkar> GetVilkarForLegemiddelpakning(Legemiddelpakning legemiddelpakning);

        IEnumerable<OppfVilkar> GetOppfVilkarForLegemiddelpakning(Legemiddelpakning legemiddelpakning);

        IEnumerable<Vilkar> GetVilkarForLegemiddelVirkestoff(LegemiddelVirkestoff legemiddelVirkestoff);

        IEnumerable<OppfVilkar> GetOppfVilkarForLegemiddelVirkestoff(LegemiddelVirkestoff legemiddelVirkestoff);

        IEnumerable<OppfVilkar> GetOppfVilkarForPreparation(Legemiddelblanding preparation);
    }
}
