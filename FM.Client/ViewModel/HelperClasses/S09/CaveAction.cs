/*
 * Lists the actions taken on cave rows during samstemming. It also declares a handler for updating
 * a local cave, adding one, opening the edit view to mark one inactive or disproved, and making
 * one inactive.
 */
using FM.Client.Framework;
using FM.Common;
using System;
using FM.Client.ViewModel.HelperClasses.S15;
using FM.Common.ClientServerApi;

namespace FM.Client.ViewModel.HelperClasses.S09
{
    /// <summary>
    /// The members have no explicit values, so they are numbered 0 to 7 in order; reordering them
    /// changes those numbers.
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
        /// Takes only the row, while the other three handler methods also take a context.
        /// </summary>
        void HandleUpdateLocalCave(SamstemmingCaveRowViewer row);
        void HandleAddCave(SamstemmingCaveRowViewer row, IContext context);
        void OpenEditToMarkAsInactiveOrDisproved(SamstemmingCaveRowViewer row, IContext context);
        void HandleMakeCaveInactive(SamstemmingCaveRowViewer row, Guid patientId, IContext context);
    }
}
