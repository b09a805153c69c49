using FM.Client.Framework;
using FM.Client.View.Presenters.S09;
using FM.Common;
using System;
using FM.Client.Data.ExtensionMethods;
using FM.Client.Util.AuditLogging.DataModelObjectTypes;
using FM.Client.View.v3_0.S15.Dialogs;
using FM.Client.ViewModel.HelperClasses.S15;
using FM.Client.ViewModel.v3_0.S15;
using FM.Client.ViewModel.v3_0.S15.EditCave;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.Examination.V2013_10_08;
using FM.Common.DataModel.M91.V1_2;
using FM.Common.Language;
using FM.Common.Logging;

namespace FM.Client.ViewModel.HelperClasses.S09
{
    /// <summary>
    /// Actions that can be taken on a cave row during reconciliation. Matched and unmatched
    /// distinguish rows with a local counterpart from rows without one.
    /// </summary>
    public enum CaveAction
    {
        DiscardUnmatched,
        DiscardMatched,
        Undo,
        AddUnmatched,
        AddMatched,
        Update,
        MakeInactive,
        MarkAsInactiveOrDenied
    }

    public interface IHandleCaveSamstemmingActions
    {
        /// <summary>
        /// Handlers for cave rows in reconciliation. Methods that open dialogs or log need the
        /// context.
        /// </summary>
        void HandleUpdateLocalCave(SamstemmingCaveRowViewer row);
        void HandleAddCave(SamstemmingCaveRowViewer row, IContext context);
        void OpenEditToMarkAsInactiveOrDisproved(SamstemmingCaveRowViewer row, IContext context);
        void HandleMakeCaveInactive(SamstemmingCaveRowViewer row, Guid patientId, IContext context);
    }
}
