/*
 * Defines UpdateFlags, a bit set that names which prescription areas to refresh, and the contract
 * for a view model holding a patient's prescription list. The add, remove, update and exchange
 * calls take UpdateFlags defaulting to All, so every area is refreshed unless the caller narrows
 * it.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Client.ViewModel.HelperClasses.S01;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Each member is a distinct power of two, so values combine with bitwise OR. For example, Lib
    /// | Vaccine is 1 + 8 = 9, and (flags &amp; UpdateFlags.Nib) != 0 tests one area.
    /// </summary>
    [Flags]
    public enum UpdateFlags
    {
        None = 0,
        Lib = 1,
        Nib = 2,
        Fib = 4,
        Vaccine = 8,
        PrescriptionHistory = 16,
        SigningQueueCounters = 32,

        /// <summary>
        /// All is 255, which has eight bits set. The six named areas (1 to 32) sum to 63, so All
        /// also carries two spare bits, and All &amp; x is nonzero for every named flag.
        /// </summary>
        All = 255
    }

    public interface IContainListOfPrescriptions
    {
        void AddPrescription(VibItemInfoBase newPrescription, UpdateFlags updateFlags = UpdateFlags.All, bool updateSelection = true);
        // returns true if listview was changed
        bool AddPrescriptions(IList<VibItemInfoBase> newPrescriptions, UpdateFlags updateFlags = UpdateFlags.All, bool updateSelection = true);
        void RemovePrescription(VibItemInfoBase oldPrescription, UpdateFlags updateFlags = UpdateFlags.All);
        bool RemovePrescriptions(IList<VibItemInfoBase> oldPrescriptions, UpdateFlags updateFlags = UpdateFlags.All);
        // returns true if listview was changed
        bool RemovePrescriptions(IList<string> ids, UpdateFlags updateFlags = UpdateFlags.All, bool findByReseptId = false);
        bool RemovePrescriptions(IList<Guid> ids, UpdateFlags updateFlags = UpdateFlags.All);
        void RemoveRejectedProposal(IList<Guid> list);
        bool UpdatePrescriptions(IList<VibItemInfoBase> updatedPrescriptions, UpdateFlags updateFlags = UpdateFlags.All, bool addMissingPrescriptions = false, bool shouldInformRefreshInteractions = false);
        void ExchangePrescriptions(IList<VibItemInfoBase> newPrescription, VibItemInfoBase oldVibItemInfo, UpdateFlags updateFlags = UpdateFlags.All);
        void RefreshInteractions();
        void RefreshSlvWarnings();
        void LoadForPatient(IList<string> rfReseptIds = null, bool onlyLoadPersisted = false);
        bool CanChange(LibListItem first);
        void UpdateSigningQueueCounters(bool processMessageAlerts = true);
        List<LibItemInfo> CurrentMedicationList { get; }
        void SignAndSendM5Messages(IEnumerable<string> rfIdsOfM5ItemsToSend);
        void SignAndSendM95AndM911();
        void SignAndSendM97Batch(IList<string> prescriptionIds = null);
        bool HasActiveHistoryIds(List<Guid> historyIds);
        void UpdateMedicationReviewHistory();
        bool ViewModelIsBusy { get; }
    }
}
