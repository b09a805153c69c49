/*
 * Undoes actions on an item for a patient. The plain form reports two VibItemUndoResponse values
 * through its callback. The samstemming form carries a SamstemmingUndoInfo and returns one through
 * its callback. A synchronous form undoes a pending recall found by resept id.
 */
using System;
using System.Windows;
using FM.Client.ViewModel.HelperClasses.S09;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;

namespace FM.Client.ViewModel.HelperClasses
{
    public interface IUndoVibItems
    {
        void Undo(Guid vibItemId, Guid patientId, bool showConfirmationDialog, bool returnSamstemmingItem, Action<VibItemUndoResponse, VibItemUndoResponse> callback);
        void Undo(Guid vibItemId, Guid patientId, bool showConfirmationDialog, bool returnSamstemmingItem, SamstemmingUndoInfo undoInfo, bool rejectUndoing, bool hasPatientDischarge, Action<SamstemmingUndoInfo> callback);
        /// <summary>
        /// Returns its response directly instead of through a callback; confirmWithUser defaults to
        /// true.
        /// </summary>
        VibItemUndoResponse UndoPendingRecallByMessageId(Guid patientId, string reseptId, bool confirmWithUser = true);
    }
}
