/*
 * Sends an M241 for a patient to an organisation, with shouldReceiveM8 as a flag, and returns a
 * PatientItem.
 */
using System;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S15;
using FM.Common;
using FM.Common.ConditionValidators;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Client.ViewModel.HelperClasses
{
    public interface IRegisterForM8
    {
        /// <summary>
        /// The organisation parameter uses the MsgHead Organisation type; silentSend defaults to
        /// false.
        /// </summary>
        PatientItem SendM241(Guid patientId, FM.Common.DataModel.MsgHead.V2006_05_24.Organisation organization,
            bool shouldReceiveM8, bool silentSend = false);
    }
}
