/*
 * Data carried from a row action to SamstemmingActionUndoer: the action name, the current and
 * saved rows, a row-update callback, the session lists edited in place, and the ids needed to
 * reverse a link.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses.S09
{
    public class SamstemmingUndoInfo
    {
        /// <summary>
        /// Must hold one of the exact names UndoLastOperation matches, or undoing raises
        /// NotImplementedException.
        /// </summary>
        public string Action { get; set; }
        public SamstemmingRowViewer CurrentRow { get; set; }
        public SamstemmingRowViewer RowBeforeChanges { get; set; }
        public SamstemmingUndoLinkInfo UndoLinkInfo { get; set; }
        public Action<SamstemmingRowViewer, SamstemmingRowViewer> UpdateRow { get; set; }
        /// <summary>
        /// These two lists belong to the caller and are edited in place while undoing.
        /// </summary>
        public IList<string> ReseptIdsToRemove { get; set; }
        public IList<SamstemmingItem> ItemsRecalledInThisSession { get; set; }
        public Tuple<VibItemUndoResponse, VibItemUndoResponse> UndoResponse { get; set; }
    }

    public class SamstemmingUndoLinkInfo
    {
        /// <summary>
        /// UndoLink does nothing when this id is Guid.Empty.
        /// </summary>
        public Guid LinkHeadOfTheChainId { get; set; }
        public SamstemmingRowViewer RemovedRowAfterLinking { get; set; }
        public string ExternalReseptId { get; set; }
        public Guid ExternalUniqueId { get; set; }
        public CodedString RemovedRowVibItemState { get; set; }
        public Guid? UpdatedExternalId { get; set; }
        public Guid? UpdatedTreatmentId { get; set; }
        public string RecalledReseptId { get; set; }
        public string RecalledMatchReseptId { get; set; }
    }
}
