/*
 * Decides whether a patient's VIB data changed after a reference time, checking the patient's cave
 * info in memory first and querying the VIB service only when that finds nothing. One check
 * measures from the latest VIB confirmation. The other measures from when an inbox report was
 * generated, applies only when the user came from that report, and also counts recall-date changes
 * and deleted prescriptions. Both compare the period up to clock.Now.
 */
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;

namespace FM.Client.ViewModel.HelperClasses.S00
{
    public class VIBChangesProvider : IKnowWhenVIBChanges
    {
        private readonly IClock clock;
        private readonly IVibService vibService;

        public VIBChangesProvider(IClock clock, IVibService vibService)
        {
            this.clock = clock;
            this.vibService = vibService;
        }
        public bool VIBHasChangedSinceLastConfirmation(IContext context)
        {
            var vibHasChanged = false;

            // Without a confirmation there is no reference time, so the result stays false.
            if (context?.LatestVibConfirmation != null)
            {
                // any cave info changes
                vibHasChanged = context.Patient.CaveInfo.Any(x => x.UpdatedTimestamp > context.LatestVibConfirmation.ConfirmationTimestamp);

                // The service call is skipped once cave info already shows a change.
                if (!vibHasChanged)
                {
                    List<VibCompare> vibCompare = vibService.GetVibStatusComparison(context.Patient.Id, context.LatestVibConfirmation.ConfirmationTimestamp, clock.Now);
                    // Any entry whose start and end differ counts. An imported prescription also
                    // counts if it changed after confirmation: confirmed at 10:00 and changed at
                    // 10:05 gives true.
                    vibHasChanged = vibCompare.Any(v => v.StartAndEndNotEqual || (v.PrescriptionType == CodingSystems.PrescriptionType.ImportedPrescription.V && v.LastChangedTime > context.LatestVibConfirmation.ConfirmationTimestamp));
                }
            }

            return vibHasChanged;
        }

        public bool VIBHasChangedSinceNavigatingFromInbox(IContext context)
        {
            var vibChanged = false;
            // Only navigation from the inbox report is checked; any other origin returns false.
            if (context?.User.InboxPreferences != null
                && context.User.InboxPreferences.NavigatingFrom == FM.Common.DataModel.Inbox.Navigation.InboxReport)
            {
                var lastModiedCaveExtended = context.Patient.CaveInfo.Any(x => x.UpdatedTimestamp > context.User.InboxPreferences.ReportGenerated);
                vibChanged = lastModiedCaveExtended;

                if (!vibChanged)
                {
                    List<VibCompare> vibComparer = vibService.GetVibStatusComparison(context.Patient.Id, context.User.InboxPreferences.ReportGenerated, clock.Now);
                    // Unlike the confirmation check, a changed recall date also counts. A missing
                    // start or end item compares as null, so one-sided items with a recall date
                    // count.
                    vibChanged = vibComparer.Any(vibCompare => vibCompare.StartAndEndNotEqual ||
                                                    vibCompare.StartItem?.RecallDate != vibCompare.EndItem?.RecallDate
                                                    || (vibCompare.PrescriptionType == CodingSystems.PrescriptionType.ImportedPrescription.V
                                                    && vibCompare.LastChangedTime > context.User.InboxPreferences.ReportGenerated));
                }

                if (!vibChanged)
                {
                    // Deleted prescriptions are loaded separately; only deletions after the report
                    // was generated count.
                    IList<VibItemInfoBase> deletedPrescriptions = vibService.LoadDeletedPrescriptions(context.Patient.Id);
                    vibChanged = deletedPrescriptions.Any(x => x.DeletedTime > context.User.InboxPreferences.ReportGenerated);
                }
            }

            return vibChanged;
        }
    }
}
