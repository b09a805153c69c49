using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    /// <summary>
    /// Pairs the prescriptions of an external list (RF's M96, the core journal) with the local ones by their RF id
    /// and gives each paired local copy what the list says of it: RF's status and the state it has led to, the
    /// renewal id, the recall and stop markers, the delivery summaries and the SLV application status (the item
    /// builder has already stored them for a known prescription). The paired local items that are in the list
    /// (InVib) are returned; one that is not shows in the external list instead (RfPrescriptionFetcher adds it).
    /// With removeFromRf each paired item is taken out of the external list, which then holds only what is not here.
    /// </summary>
    public class RfFmVibComparer : IRfFmVibComparer
    {
        public IList<VibItem> CompareAndUpdate(IList<VibItem> vibsFromRf, IList<VibItem> vibsFromFm, Guid patientId, bool removeFromRf)
        {
            var updated = new List<VibItem>();
            foreach (var local in vibsFromFm)
            {
                var remote = string.IsNullOrWhiteSpace(local.RfId) ? null : vibsFromRf.FirstOrDefault(x => x.RfId == local.RfId);
                if (remote == null)
                {
                    continue;
                }

                Update(local, remote);
                if (removeFromRf)
                {
                    vibsFromRf.Remove(remote);
                }

                if (local.InVib)
                {
                    updated.Add(local);
                }
            }

            return updated;
        }

        private static void Update(VibItem local, VibItem remote)
        {
            local.ReseptStatus = remote.ReseptStatus;
            local.CurrentState = remote.CurrentState ?? local.CurrentState;
            local.NewReseptId = remote.NewReseptId ?? local.NewReseptId;
            local.NotRecalledInRF = remote.NotRecalledInRF;
            local.RfReseptIsSeponertButNotRecalled = remote.RfReseptIsSeponertButNotRecalled;
            local.RfReseptHasBeenLinkedToLocalVibName = remote.RfReseptHasBeenLinkedToLocalVibName;
            local.DeliverySummaries = remote.DeliverySummaries ?? local.DeliverySummaries;
            local.SlvApplicationStatus = remote.SlvApplicationStatus ?? local.SlvApplicationStatus;
        }
    }
}
