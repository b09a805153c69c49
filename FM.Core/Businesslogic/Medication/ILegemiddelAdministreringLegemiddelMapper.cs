/*
 * Maps each of the three FEST medication kinds, merkevare, pakning and legemiddelvirkestoff, to
 * its AdministreringLegemiddel data.
 */
using FM.Common.DataModel.Forskrivning.V2013_10_08;

namespace FM.Core.Businesslogic.Medication
{
    public interface ILegemiddelAdministreringLegemiddelMapper
    {
        AdministreringLegemiddel GetAdministreringLegemiddelForLegemiddelMerkevare(LegemiddelMerkevare legemiddelMerkevare);

        AdministreringLegemiddel GetAdministreringLegemiddelForLegemiddelpakning(Legemiddelpakning legemiddelpakning);

        AdministreringLegemiddel GetAdministreringLegemiddelForLegemiddelVirkestoff(LegemiddelVirkestoff legemiddelVirkestoff);

    }
}
