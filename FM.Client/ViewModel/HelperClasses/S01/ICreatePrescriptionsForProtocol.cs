/*
 * Turns the results of prescribing a protocol into prescriptions for a patient and returns them as
 * a list of VibItemInfoBase. The call also takes the admission time, current medications and the
 * interaction popup and double-medication warning settings.
 */
using System;
using System.Collections.Generic;
using FM.Client.View.Presenters;
using FM.Common;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using Task = System.Threading.Tasks.Task;
using FM.Common.ConditionValidators;

namespace FM.Client.ViewModel.HelperClasses.S01
{
    public interface ICreatePrescriptionsForProtocol
    {
        /// <summary>
        /// The result is returned directly rather than through a callback; currentMedications must
        /// be a concrete List&lt;LibItemInfo&gt;.
        /// </summary>
        IList<VibItemInfoBase> CreatePrescriptions(PrescribeProtocolResults prescribeProtocolResults,
            DateTime? patientAdmissionTime, List<LibItemInfo> currentMedications, Guid patientId, InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings);
    }
}
