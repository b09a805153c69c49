/*
 * Recalls a batch of items for a user and patient. The result reaches the callback as a list of
 * VibItemInfoBase rather than being returned, so callers must carry on from inside the callback.
 */
using System;
using System.Collections.Generic;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M1.V2013_10_08;
using Task = System.Threading.Tasks.Task;
using VALMEBEX.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses
{
    public interface IRecallVibItems
    {
        void Recall(IEnumerable<VibItemInfoBase> items, Action<IList<VibItemInfoBase>> callback, User user,
            PatientLimitedInfo patient);
    }
}
