/*
 * Maps between the three FEST medication kinds, merkevare, pakning and legemiddelvirkestoff,
 * returning the related records of the target kind as Oppf records. All six directions between
 * different kinds are covered, plus merkevare to merkevare. In each method includeInactiveItems
 * defaults to false, so callers must pass true explicitly to ask for inactive items.
 */
using System.Collections.Generic;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Core.Businesslogic.Medication
{
    public interface ILegemiddelMapper
    {
        IEnumerable<OppfLegemiddelMerkevare> MapLegemiddelpakningToLegemiddelMerkevare(Legemiddelpakning legemiddelpakning, bool includeInactiveItems = false);

        IEnumerable<OppfLegemiddelpakning> MapLegemiddelMerkevareToLegemiddelpakning(LegemiddelMerkevare legemiddelMerkevare, bool includeInactiveItems = false);

        IEnumerable<OppfLegemiddelVirkestoff> MapLegemiddelMerkevareToLegemiddelVirkestoff(LegemiddelMerkevare legemiddelMerkevare, bool includeInactiveItems = false);

        IEnumerable<OppfLegemiddelMerkevare> MapLegemiddelVirkestoffToLegemiddelMerkevare(LegemiddelVirkestoff legemiddelVirkestoff, bool includeInactiveItems = false);

        IEnumerable<OppfLegemiddelVirkestoff> MapLegemiddelpakningToLegemiddelVirkestoff(Legemiddelpakning legemiddelpakning, bool includeInactiveItems = false);

        IEnumerable<OppfLegemiddelpakning> MapLegemiddelVirkestoffToLegemiddelPakning(LegemiddelVirkestoff legemiddelVirkestoff, bool includeInactiveItems = false);

        IEnumerable<OppfLegemiddelMerkevare> MapLegemiddelMerkevareToLegemiddelMerkevare(LegemiddelMerkevare legemiddelMerkevare, bool includeInactiveItems = false);
    }
}
