/*
 * Gets the Reseptgyldighet of a merkevare, pakning or legemiddelvirkestoff, each lookup also
 * taking a gender given as a coded string.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;

namespace FM.Core.Businesslogic.Medication
{
    public interface ILegemiddelReseptgyldighetMapper
    {
        Reseptgyldighet GetReseptgyldighetForLegemiddelMerkevare(LegemiddelMerkevare legemiddelMerkevare, CodedString gender);

        Reseptgyldighet GetReseptgyldighetForLegemiddelpakning(Legemiddelpakning legemiddelpakning, CodedString gender);

        Reseptgyldighet GetReseptgyldighetForLegemiddelVirkestoff(LegemiddelVirkestoff legemiddelVirkestoff, CodedString gender);
    }
}
