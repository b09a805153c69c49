/*
 * Converts CaveInfo records to the EPJ API CAVE model, with the medication service passed in on
 * each call.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi.Epj
{
    public interface ICaveInfoToCaveConverter
    {
        IList<DataModel.EpjApi.CAVE> Convert(IEnumerable<CaveInfo> caveInfos, IWcfMedicationService service);
    }
}
