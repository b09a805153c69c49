namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.DataModel;
    using FM.Common.DataModel.M25.V2013_10_08;

    // The result types of IVibItemRepository's queries, with the members their callers read.

    /// <summary>
    /// One line of a received M25 list matched against the local prescriptions (M25Processor): the line, its
    /// ids, the local prescription found for it and what is to be done with it.
    /// </summary>
    public class M25Samstemming
    {
        public Guid LibId { get; set; }

        public string ReseptId { get; set; }

        public EnkeltoppforingLIB EnkeltoppforingLib { get; set; }

        /// <summary>The local prescription the line belongs to; null while none is found.</summary>
        public VibItem VibItem { get; set; }

        public Guid? VibItemId => VibItem?.Id;

        /// <summary>The line is left as it is.</summary>
        public bool Ignore { get; set; }

        /// <summary>The line collides with a local prescription and is turned down.</summary>
        public bool Reject { get; set; }

        /// <summary>The line's prescription id is used by another line of the same message.</summary>
        public bool ConflictingReseptInMessage { get; set; }
    }

    /// <summary>
    /// A prescription of the patient's list and every prescription id (RF id) its chain has had, so that a line
    /// that names an earlier id still finds it (HandleDischargePrescriptions).
    /// </summary>
    public class LocalLibEntryWithRfIdHistory
    {
        private readonly List<string> rfIds;

        public LocalLibEntryWithRfIdHistory(VibItem vibItem, IEnumerable<string> rfIds)
        {
            VibItem = vibItem;
            this.rfIds = (rfIds ?? Enumerable.Empty<string>()).Where(id => !string.IsNullOrEmpty(id)).ToList();
        }

        public VibItem VibItem { get; private set; }

        public IEnumerable<string> RfIds => rfIds;

        /// <summary>Prescription ids are GUIDs; letter case does not count.</summary>
        public bool HasRfId(string rfId)
        {
            return !string.IsNullOrEmpty(rfId) && rfIds.Any(id => string.Equals(id, rfId, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>A stopped list item that is still to be reported (M251Generator).</summary>
    public class VibItemIds
    {
        public Guid VibItemId { get; set; }

        public Guid? ExternalId { get; set; }
    }

    /// <summary>A list item replaced by linking: its id in the previous M25.1 and when it was replaced (M251Generator).</summary>
    public class LinkRemovalInfo
    {
        public Guid? ExternalId { get; set; }

        public DateTime Date { get; set; }
    }

    /// <summary>The drafts and printouts one user made for a patient in the current session (WcfPatientService).</summary>
    public class DraftAndPrintoutCounters
    {
        public int DraftCount { get; set; }

        public int PrintoutCount { get; set; }
    }

    /// <summary>The patient's stored prescriptions that came from the prescription intermediary (ProvideExternalSamstemmingList).</summary>
    public class ExternalPrescriptionsResult
    {
        public IList<VibItem> VibItems { get; set; } = new List<VibItem>();
    }

    /// <summary>What an external lookup has left stored for the patient (IVibItemRepository.LoadExternalPrescriptionsFromLookup).</summary>
    public class ExternalPrescriptionsFromLookupInfo
    {
    }

    /// <summary>The names shown for the stop of a history item (IVibItemRepository.GetStopNamesForHistoryItem).</summary>
    public class NameInfoForActiveStop
    {
        /// <summary>The local user who stopped the item, if a local user did.</summary>
        public string StoppedByName { get; set; }

        /// <summary>The name a stop made outside (in the exchange or the PLL) came with.</summary>
        public string StoppedByExternalName { get; set; }
    }

    /// <summary>Who removed a prescription from the list, when, and why (VibItemRepository.LoadRemovalInfo).</summary>
    public class RemovalInfo
    {
        public RemovalInfo(string removedBy, DateTime removedTime, string comment)
        {
            RemovedBy = removedBy;
            RemovedTime = removedTime;
            Comment = comment;
        }

        public string RemovedBy { get; private set; }

        public DateTime RemovedTime { get; private set; }

        public string Comment { get; private set; }
    }
}

namespace FM.Core.Repositories
{
    using System;

    using FM.Common.DataModel;

    /// <summary>
    /// A local multidose doctor whose patients are asked about with M9.21 (FetchChangedMultidosePatientInfo): the
    /// local user, the doctor's HPR number, the institution's HER id and when the last answer was made.
    /// </summary>
    public class QueryMultidosePatientChangeInfo
    {
        public QueryMultidosePatientChangeInfo(User localUser, string hprId, string orgHerId, DateTime? lastM921Time)
        {
            LocalUser = localUser;
            HprId = hprId;
            OrgHerId = orgHerId;
            LastM921Time = lastM921Time;
        }

        public User LocalUser { get; private set; }

        public string HprId { get; private set; }

        public string OrgHerId { get; private set; }

        public DateTime? LastM921Time { get; private set; }
    }
}
