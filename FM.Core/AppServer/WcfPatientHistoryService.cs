/*
 * Loads a patient's historical item infos from the item repository. For lib items, every HasCave
 * flag is cleared and the cave checker is then run over the list, so the flags come from a fresh
 * check rather than from stored values. Nib and fib items are returned exactly as loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Core.Businesslogic.MedicationWarningCheckers;
using FM.Core.Repositories;

namespace FM.Core.AppServer
{
    public class WcfPatientHistoryService : IWcfPatientHistoryService
    {
        private readonly IVibItemRepository vibItemRepository;
        private readonly ICaveChecker caveChecker;

        public WcfPatientHistoryService(IVibItemRepository vibItemRepository, ICaveChecker caveChecker )
        {
            this.caveChecker = caveChecker;
            this.vibItemRepository = vibItemRepository;
        }

        public IList<LibItemInfo> LoadHistoryLibItemInfoForPatient(Guid patientId)
        {
            // ToList materializes the result once, so the flag reset and the check work on the
            // same objects that are returned.
            var itemInfos = vibItemRepository.LoadLibItemInfoHistoryForPatient(patientId).ToList();

            // Forcefully remove has cave flags
            foreach (var vibItemInfoBase in itemInfos)
            {
                // Resetting first means that any item the checker does not flag ends up false,
                // whatever was stored.
                vibItemInfoBase.HasCave = false;
            }

            // Recheck for cave 
            caveChecker.Check(patientId, itemInfos, true);

            return itemInfos;
        }

        public IList<NibItemInfo> LoadHistoryNibItemInfoForPatient(Guid patientId)
        {
            // No cave recheck is done for nib items.
            return vibItemRepository.LoadNibItemInfoHistoryForPatient(patientId).ToList();
        }

        public IList<FibItemInfo> LoadHistoryFibItemInfoForPatient(Guid patientId)
        {
            return vibItemRepository.LoadFibItemInfoHistoryForPatient(patientId).ToList();
        }
    }
}
