/*
 * Returns a Forskrivning updated with a new ILegemiddel, with an IWcfMedicationService passed in
 * for the update.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M1.V2013_10_08;

namespace FM.Common.Utilities
{
    public interface IUpdateLegemiddel
    {
       Forskrivning UpdateLegemiddelInstance(Forskrivning forskrivning, ILegemiddel newLegemiddel, IWcfMedicationService wcfMedicationService);
    }
}
