using System;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses.S09
{
    /// <summary>
    /// Carries out the reconciliation (S09) actions on a CAVE row: take the external record into
    /// the local CAVE (after the user has looked it over in S49), update the local record from the
    /// external one (S36), or mark the local record inactive or disproved. Each action that changes
    /// something marks the row, reports the action to the reconciliation (for its undo list) and
    /// refreshes the row.
    /// </summary>
    public class CaveSamstemmingActionsHandler : IHandleCaveSamstemmingActions
    {
        private readonly ICaveService caveService;
        private readonly IS36UpdateLocalCavePresenter s36Presenter;
        private readonly IS49EditCaveRecordPresenter s49Presenter;

        public CaveSamstemmingActionsHandler(ICaveService caveService, IS36UpdateLocalCavePresenter s36Presenter, IS49EditCaveRecordPresenter s49Presenter)
        {
            this.caveService = caveService;
            this.s36Presenter = s36Presenter;
            this.s49Presenter = s49Presenter;
        }

        public void HandleUpdateLocalCave(SamstemmingCaveRowViewer row)
        {
            // S36 saves the local record itself and sets row.WasUpdated when the user saved.
            s36Presenter.Show(row);
            if (row.WasUpdated)
            {
                Report(row, CaveAction.Update);
            }
        }

        public void HandleAddCave(SamstemmingCaveRowViewer row, IContext context)
        {
            var external = row.External?.CaveInfo ?? row.Line?.External?.ToCaveInfo();
            if (external == null)
            {
                return;
            }

            // Null back from S49 means the user cancelled the import.
            var caveToAdd = s49Presenter.ShowS49InImportMode(external, row.LocalPreviouslyDiscarded);
            if (caveToAdd == null)
            {
                return;
            }

            var patient = caveService.SaveCaveInfoAndWait(caveToAdd, context.Patient.Id, true, true, false);
            if (patient != null)
            {
                context.Patient = patient;
            }
            row.WasAdded = true;
            Report(row, row.Line != null && row.Line.Local != null ? CaveAction.AddMatched : CaveAction.AddUnmatched);
        }

        public void OpenEditToMarkAsInactiveOrDisproved(SamstemmingCaveRowViewer row, IContext context)
        {
            var local = row.Local?.CaveInfo;
            if (local == null)
            {
                return;
            }

            // S49 saves the record when the user confirms.
            if (s49Presenter.ShowS49InEditModeForInactiveOrDisproved(local))
            {
                row.WasMarkedAsInactive = true;
                Report(row, CaveAction.MarkAsInactiveOrDenied);
            }
        }

        public void HandleMakeCaveInactive(SamstemmingCaveRowViewer row, Guid patientId, IContext context)
        {
            var local = row.Local?.CaveInfo;
            if (local == null)
            {
                return;
            }

            local.IsActive = false;
            local.DeactivatedBy = context?.User?.FullName;
            var patient = caveService.SaveCaveInfoAndWait(local, patientId, false, false, false);
            if (patient != null && context != null)
            {
                context.Patient = patient;
            }
            row.WasMarkedAsInactive = true;
            Report(row, CaveAction.MakeInactive);
        }

        private static void Report(SamstemmingCaveRowViewer row, CaveAction action)
        {
            var caveId = row.Local?.CaveInfo?.CaveId ?? row.External?.CaveInfo?.CaveId ?? Guid.Empty;
            row.UpdateCaveSamstemming?.Invoke(caveId, action);
            row.Refresh();
        }
    }
}
