/*
 * Undoes samstemming steps, either the last operation described by a SamstemmingUndoInfo or the
 * recall of a single item.
 */
using System.Collections.Generic;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common;
using FM.Common.ConditionValidators;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Client.ViewModel.HelperClasses.S09
{
    public interface IUndoSamstemmingActions
    {
        void UndoLastOperation(SamstemmingUndoInfo undoInfo, bool rejectUndoing, bool showDialogForUndoUpdate, bool hasPatientDischarge);
        /// <summary>
        /// confirmWithUser defaults to true; itemsRecalledInThisSession is the caller's session
        /// list.
        /// </summary>
        void UndoSingleItemRecall(SamstemmingItemViewer item, IList<SamstemmingItem> itemsRecalledInThisSession, bool confirmWithUser = true);
    }
}
