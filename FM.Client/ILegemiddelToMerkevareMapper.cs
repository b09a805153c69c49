/*
 * Maps an ILegemiddel to a LegemiddelMerkevare, with passthroughForMerkevare defaulting to false.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
namespace FM.Client
{
    public interface ILegemiddelToMerkevareMapper
    {
        LegemiddelMerkevare Map(ILegemiddel legemiddel, bool passthroughForMerkevare = false);
    }
}
