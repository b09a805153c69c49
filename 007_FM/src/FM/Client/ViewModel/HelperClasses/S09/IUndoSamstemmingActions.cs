using System.Collections.Generic;
using FM.Client.Cached.Views;
using FM.Client.Data;
using FM.Client.Data.ExtensionMethods;
using FM.Client.Data.RepositoryInterfaces;
using FM.Client.Dialogs.S09.LibsVsRf;
using FM.Client.Framework.Diagnostics;
using FM.Client.Framework.Diagnostics.Telemetry;
using FM.Client.Util;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common;
using FM.Common.ConditionValidators;
using FM.Common.DataModel;
using FM.Common.DataModel.ExtensionMethods;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.SamstemmingRecords;
using FM.Common.ExpressionProvider;
using FM.Common.ExpressionProvider.Basic;
using FM.Common.ExpressionProvider.Number;
using FM.Common.Language;
using FM.Common.Logging;
using FM.Common.LocalExpressionHandling;
using FM.Client.SystemStates;

namespace FM.Client.ViewModel.HelperClasses.S09
{
    public interface IUndoSamstemmingActions
    {
        /// <summary>
        /// Undoes the last reconciliation operation described by undoInfo. rejectUndoing handles a
        /// rejection, and a dialog may be shown when undoing an update.
        /// </summary>
        void UndoLastOperation(SamstemmingUndoInfo undoInfo, bool rejectUndoing, bool showDialogForUndoUpdate, bool hasPatientDischarge);
        /// <summary>
        /// Undoes one recall and drops the item from the session list. The user confirms by
        /// default.
        /// </summary>
        void UndoSingleItemRecall(SamstemmingItemViewer item, IList<SamstemmingItem> itemsRecalledInThisSession, bool confirmWithUser = true);
    }
}
