/*
 * Keeps one medication entry's history for exchange between client and server: a date-ordered list
 * of events (renewals, stops, active stops, head replacements, removals) and a list of time
 * segments when the entry was active. Each Add method ignores a duplicate, appends the new event,
 * then re-sorts the list by date and re-links every renewal to the renewal before it. After
 * AddSegment or AddOpenSegment, the segments are merged into ascending spans that neither overlap
 * nor touch, and ActiveInPeriod tests a period against them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class LibHistoryItem
    {
        /// <summary>
        /// Starts with empty Events, Segments and VibItemIds lists. ReplacedByVibItemId and
        /// ReplacedDateTime stay null until set from outside, and SortedStrengths keeps the given
        /// reference.
        /// </summary>
        public LibHistoryItem(string libHistoryItemId, string medicationName, string legemiddelId,
            bool isPakning,
            bool isMerkevare, bool isVirkestoff, bool canRenew, bool canRenewWithChange, bool canChange,
            string atcCode, IList<SortedStrength> sortedStrengths,
            bool isProposedToSeponate, string reasonForIgnoringCaveWarning, bool isAnticoagulant, bool canBeAnticoagulant)
        {
            LibHistoryItemId = libHistoryItemId;
            MedicationName = medicationName;
            LegemiddelId = legemiddelId;
            IsLegemiddelPakning = isPakning;
            IsLegemiddelMerkevare = isMerkevare;
            IsLegemiddelVirkestoff = isVirkestoff;
            CanRenew = canRenew;
            CanRenewWithChange = canRenewWithChange;
            CanChange = canChange;
            AtcCode = atcCode;
            SortedStrengths = sortedStrengths;
            IsProposedToSeponate = isProposedToSeponate;
            ReasonForIgnoringCaveWarning = reasonForIgnoringCaveWarning;
            Events = new List<LibHistoryItemEvent>();
            Segments = new List<LibHistoryItemTimeSegment>();
            VibItemIds = new List<Guid>();
            IsAnticoagulant = isAnticoagulant;
            CanBeAnticoagulant = canBeAnticoagulant;
        }

        [DataMember]
        public string LibHistoryItemId { get; private set; }
        [DataMember]
        public string MedicationName { get; private set; }
        [DataMember]
        public string LegemiddelId { get; private set; }
        [DataMember]
        public bool IsLegemiddelPakning { get; private set; }
        [DataMember]
        public bool IsLegemiddelMerkevare { get; private set; }
        [DataMember]
        public bool IsLegemiddelVirkestoff { get; private set; }
        [DataMember]
        public bool CanRenew { get; private set; }
        [DataMember]
        public bool CanRenewWithChange { get; private set; }
        [DataMember]
        public bool CanChange { get; private set; }
        [DataMember]
        public Guid? ReplacedByVibItemId { get; set; }
        [DataMember]
        public DateTime? ReplacedDateTime { get; set; }

        /// <summary>
        /// None of the Update methods touches Events, so existing events keep the medication name
        /// they were created with.
        /// </summary>
        internal void UpdateMedicationName(string newMedicationName)
        {
            MedicationName = newMedicationName;
        }
        
        internal void UpdateCanRenew(bool canRenew)
        {
            CanRenew = canRenew;
        }

        internal void UpdateCanRenewWithChange(bool canRenewWithChange)
        {
            CanRenewWithChange = canRenewWithChange;
        }

        internal void UpdateCanChange(bool canChange)
        {
            CanChange = canChange;
        }

        internal void UpdateProposedToSeponate(bool isProposedToSeponate)
        {
            IsProposedToSeponate = isProposedToSeponate;
        }

        /// <summary>
        /// True only for CanChange true with CanRenewWithChange false; every other combination
        /// gives false.
        /// </summary>
        public bool ShowRenewWithChangeAsChange 
        {
            get
            {
                return this.CanChange && !this.CanRenewWithChange;
            }
        }

        /// <summary>
        /// Takes the last event, which is the latest by date because every Add method re-sorts
        /// Events. With no events it gives Guid.Empty.
        /// </summary>
        public Guid VibItemId
        {
            get
            {
                return Events.Count > 0 ? Events.Last().VibItemId : Guid.Empty;
            }
        }

        [DataMember]
        public List<LibHistoryItemEvent> Events { get; private set; }
        [DataMember]
        public List<LibHistoryItemTimeSegment> Segments { get; private set; }
        [DataMember]
        public string AtcCode { get; private set; }
        [DataMember]
        public IList<SortedStrength> SortedStrengths { get; set; }
        [DataMember]
        public bool IsProposedToSeponate { get; private set; }
        [DataMember]
        public string ReasonForIgnoringCaveWarning { get; private set; }
        [DataMember]
        public bool IsAnticoagulant { get; private set; } 
        [DataMember]
        public bool CanBeAnticoagulant { get; private set; }

        /// <summary>
        /// Builds a new comparer on every read around the current SortedStrengths reference, so a
        /// later reassignment is seen by the next read but not by comparers already returned.
        /// </summary>
        public IStrengthAndOrderComparer SortedStrengthSorting
        {
            get { return new StrengthAndOrderComparer { ActiveIngredients = SortedStrengths }; }
        }

        [DataMember]
        public IList<Guid> VibItemIds { get; set; }


        /// <summary>
        /// Both ends are inclusive: a segment [3,8] counts as active for the period [8,10] and for
        /// [1,3]. With no segments the result is false.
        /// </summary>
        public bool ActiveInPeriod(DateTime from, DateTime to)
        {
            return Segments.Any(segement => !(segement.EndDate < from || segement.StartDate > to));
        }

        /// <summary>
        /// A renewal counts as a duplicate only if one with the same date and the same dssn exists,
        /// so the same date with a different dssn is still added. DssnOld and the old cave reason
        /// are filled in by the re-link step.
        /// </summary>
        public void AddRenewal(DateTime date, string dssn, Guid vibItemId, Guid previousVibItemId, string reasonForIgnoringCaveWarning)
        {
            if (Events.OfType<LibHistoryItemRenewal>().Count(e => e.Date == date && e.DssnNew == dssn) == 0)
            {
                Events.Add(new LibHistoryItemRenewal(MedicationName, date, dssn, vibItemId, previousVibItemId, reasonForIgnoringCaveWarning));
                OrderEventsAndUpdateOldDssn();
            }
        }

        /// <summary>
        /// List.Sort is not stable, so events that share a date have no fixed order. Each renewal
        /// then takes the DssnNew and NewReasonForIgnoringCaveWarning of the previous renewal,
        /// skipping other event types, and the first renewal gets null. Example: renewals on day 5
        /// (A) and day 9 (B); adding day 7 (C) links day 7 to A and day 9 to C.
        /// </summary>
        private void OrderEventsAndUpdateOldDssn()
        {
            if (Events.Count > 0)
            {
                Events.Sort(new TimePointComparer());
                LibHistoryItemRenewal lastElement = null;
                for (int i = 0; i < Events.Count; i++)
                {
                    if (Events[i] is LibHistoryItemRenewal)
                    {
                        (Events[i] as LibHistoryItemRenewal).DssnOld = lastElement?.DssnNew;
                        (Events[i] as LibHistoryItemRenewal).OldReasonForIgnoringCaveWarning = lastElement?.NewReasonForIgnoringCaveWarning;
                        lastElement = Events[i] as LibHistoryItemRenewal;
                    }
                }
            }
        }

        /// <summary>
        /// A span whose end comes before its start is ignored. The list is replaced by a new merged
        /// list, not edited in place.
        /// </summary>
        public void AddSegment(DateTime startDate, DateTime endDate)
        {
            if (endDate >= startDate)
            {
                Segments.Add(new LibHistoryItemTimeSegment(startDate, endDate));
                Segments = GetMergedSegments();
            }
        }

        /// <summary>
        /// An end of DateTime.MaxValue marks an open span. Once merged, it covers every segment
        /// that starts at or after startDate, and the merge loop stops there.
        /// </summary>
        public void AddOpenSegment(DateTime startDate)
        {
            Segments.Add(new LibHistoryItemTimeSegment(startDate, DateTime.MaxValue));
            Segments = GetMergedSegments();
        }

        /// <summary>
        /// Fewer than two segments gives a new list holding the same objects. Otherwise it repeats
        /// two steps: find the earliest start after the last merged end, then extend through the
        /// chained segments. Example: [1,5], [3,8], [10,12] starts at 1 and extends to 5, then 8;
        /// the next start is 10, extended to 12; no start follows 12, so the result is [1,8],
        /// [10,12].
        /// </summary>
        public List<LibHistoryItemTimeSegment> GetMergedSegments()
        {
            if (Segments.Count < 2)
            {
                return Segments.Select(s => s).ToList();
            }

            var newSegments = new List<LibHistoryItemTimeSegment>();

            var firstStart = DateTime.MinValue;
            var lastStop = DateTime.MinValue;
            while (firstStart < DateTime.MaxValue)
            {
                firstStart = FirstStartDateAfter(lastStop);
                if (firstStart != DateTime.MaxValue)
                {
                    lastStop = LastConnectedStopAfter(firstStart);
                    newSegments.Add(new LibHistoryItemTimeSegment(firstStart, lastStop));
                }
            }
            return newSegments;
        }

        /// <summary>
        /// Returns the smallest StartDate strictly greater than refDate, or DateTime.MaxValue when
        /// there is none, which ends the merge loop. The test is strict because a segment starting
        /// exactly at the previous end was already joined by LastConnectedStopAfter.
        /// </summary>
        private DateTime FirstStartDateAfter(DateTime refDate)
        {
            var firstStart = DateTime.MaxValue;
            bool hasChanged = true;
            while (hasChanged)
            {
                hasChanged = false;
                foreach (var segment in Segments)
                {
                    if (segment.StartDate > refDate && segment.StartDate < firstStart)
                    {
                        firstStart = segment.StartDate;
                        hasChanged = true;
                    }
                }
            }
            return firstStart;
        }

        /// <summary>
        /// Grows lastStop by any segment that starts on or before it and ends after it. Because the
        /// list is unsorted, it repeats passes until none grows it. The &lt;= test makes touching
        /// segments connect.
        /// </summary>
        private DateTime LastConnectedStopAfter(DateTime refDate)
        {
            var lastStop = refDate;
            bool hasChanged = true;
            while (hasChanged)
            {
                hasChanged = false;
                foreach (var segment in Segments)
                {
                    if (segment.StartDate <= lastStop && segment.EndDate > lastStop)
                    {
                        lastStop = segment.EndDate;
                        hasChanged = true;
                    }
                }
            }
            return lastStop;
        }

        /// <summary>
        /// Relies on Events being date-sorted, so the last match is the latest renewal on or before
        /// refDate. Returns null when there is none.
        /// </summary>
        public LibHistoryItemRenewal GetLastRenewalBefore(DateTime refDate)
        {
            return Events.OfType<LibHistoryItemRenewal>().LastOrDefault(x => x.Date <= refDate);
        }

        /// <summary>
        /// The test is strict, so a renewal dated exactly refDate belongs to GetLastRenewalBefore.
        /// Returns null when there is none.
        /// </summary>
        public LibHistoryItemRenewal GetFirstRenewalAfter(DateTime refDate)
        {
            return Events.OfType<LibHistoryItemRenewal>().FirstOrDefault(x => x.Date > refDate);
        }

        public void AddActiveStop(Guid vibItemId, DateTime stopTime, string stopInitiatedByName, string stopApprovedByName)
        {
            AddStop<LibHistoryItemActiveStop>(vibItemId, stopTime, stopInitiatedByName, stopApprovedByName);
        }

        public void AddStop(Guid vibItemId, DateTime stopTime)
        {
            AddStop<LibHistoryItemStop>(vibItemId, stopTime, null, null);
        }
        /// <summary>
        /// Duplicates are judged only among events of type T. LibHistoryItemActiveStop does not
        /// derive from LibHistoryItemStop, so a stop and an active stop can share a date. Any T
        /// other than LibHistoryItemActiveStop creates a plain stop and drops the two names.
        /// </summary>
        private void AddStop<T>(Guid vibItemId, DateTime stopTime, string stopInitiatedByName, string stopApprovedByName) where T : LibHistoryItemEvent
        {
            if (Events.OfType<T>().All(x => x.Date != stopTime))
            {
                if (typeof(T) == typeof(LibHistoryItemActiveStop))
                {
                    Events.Add(new LibHistoryItemActiveStop(vibItemId, MedicationName, stopTime, stopInitiatedByName, stopApprovedByName));
                }
                else
                {
                    Events.Add(new LibHistoryItemStop(vibItemId, MedicationName, stopTime));
                }

                OrderEventsAndUpdateOldDssn();
            }
        }

        /// <summary>
        /// The event stores the given old name instead of MedicationName, plus both dssn values.
        /// The re-link step skips it, so its DssnOld stays as passed.
        /// </summary>
        public void AddHeadReplaced(Guid vibItemId, DateTime replacedByNewHeadDate, string oldMedicationName, string oldDssn, string newMedicationName, string newDssn, string oldReasonForIgnoringCaveWarning, string newReasonForIgnoringCaveWarning)
        {
            if (Events.OfType<LibHistoryItemNewHead>().All(x => x.Date != replacedByNewHeadDate))
            {
                Events.Add(new LibHistoryItemNewHead(vibItemId, oldMedicationName, replacedByNewHeadDate, oldDssn, newMedicationName, newDssn, oldReasonForIgnoringCaveWarning, newReasonForIgnoringCaveWarning));
                OrderEventsAndUpdateOldDssn();
            }
        }

        /// <summary>
        /// Re-sorts even when nothing was added.
        /// </summary>
        public void AddRemoval(Guid vibItemId, DateTime removeTime, string nameOfUser, string comment)
        {
            if (Events.OfType<LibHistoryItemRemoved>().All(x => x.Date != removeTime))
            {
                Events.Add(new LibHistoryItemRemoved(vibItemId, MedicationName, removeTime, nameOfUser, comment));
            }
            OrderEventsAndUpdateOldDssn();
        }
    }

    [DataContract]
    public class LibHistoryItemTimeSegment
    {
        public LibHistoryItemTimeSegment(DateTime startDate, DateTime endDate)
        {
            StartDate = startDate;
            EndDate = endDate;
        }

        [DataMember]
        public DateTime StartDate { get; private set; }
        [DataMember]
        public DateTime EndDate { get; private set; }
    }

    /// <summary>
    /// The KnownType list lets a DataContractSerializer handle these subclasses inside the
    /// base-typed Events list; a new event subclass must be listed here.
    /// </summary>
    [DataContract]
    [KnownType(typeof(LibHistoryItemRenewal))]
    [KnownType(typeof(LibHistoryItemStop))]
    [KnownType(typeof(LibHistoryItemActiveStop))]
    [KnownType(typeof(LibHistoryItemRemoved))]
    [KnownType(typeof(LibHistoryItemNewHead))]
    public abstract class LibHistoryItemEvent
    {
        protected LibHistoryItemEvent(Guid vibItemId, string medicationName, DateTime date)
        {
            VibItemId = vibItemId;
            MedicationName = medicationName;
            Date = date;
        }
        [DataMember]
        public Guid VibItemId { get; private set; }
        [DataMember]
        public string MedicationName { get; private set; }
        [DataMember]
        public DateTime Date { get; private set; }
    }

    [DataContract]
    public class LibHistoryItemRemoved : LibHistoryItemEvent
    {
        public LibHistoryItemRemoved(Guid vibItemId, string medicationName, DateTime date, string nameOfUser, string comment)
            : base(vibItemId, medicationName, date)
        {
            NameOfUser = nameOfUser;
            Comment = comment;
        }
        [DataMember]
        public string NameOfUser { get; private set; }
        [DataMember]
        public string Comment { get; private set; }
    }

    [DataContract]
    public class LibHistoryItemNewHead : LibHistoryItemEvent
    {
        /// <summary>
        /// medicationName is the name before replacement, and replacedByNewHeadDate becomes Date,
        /// which places the event in the sorted list.
        /// </summary>
        public LibHistoryItemNewHead(Guid vibItemId, string medicationName, DateTime replacedByNewHeadDate, string oldDssn, string newMedicationName, string newDssn, string oldOldReasonForIgnoringCaveWarning, string newReasonForIgnoringCaveWarning)
            : base(vibItemId, medicationName, replacedByNewHeadDate)
        {
            DssnOld = oldDssn;
            DssnNew = newDssn;
            NewMedicationName = newMedicationName;
            OldReasonForIgnoringCaveWarning = oldOldReasonForIgnoringCaveWarning;
            NewReasonForIgnoringCaveWarning = newReasonForIgnoringCaveWarning;
        }
        [DataMember]
        public string DssnOld { get; set; }
        [DataMember]
        public string DssnNew { get; private set; }
        [DataMember]
        public string NewMedicationName { get; private set; }
        [DataMember]
        public string OldReasonForIgnoringCaveWarning { get; private set; }
        [DataMember]
        public string NewReasonForIgnoringCaveWarning { get; private set; }
    }

    [DataContract]
    public class LibHistoryItemStop : LibHistoryItemEvent
    {
        public LibHistoryItemStop(Guid vibItemId, string medicationName, DateTime date)
            : base(vibItemId, medicationName, date)
        {
        }
    }

	[DataContract]
	public class LibHistoryItemActiveStop : LibHistoryItemEvent
	{
		public LibHistoryItemActiveStop(Guid vibItemId, string medicationName, DateTime date, string stopInitiatedByName, string stopApprovedByName) : base(vibItemId, medicationName, date)
		{
			StopInitiatedByName = stopInitiatedByName;
			StopApprovedByName = stopApprovedByName;
		}
		[DataMember]
		public string StopApprovedByName { get; set; }
		[DataMember]
		public string StopInitiatedByName { get; set; }
	}


    [DataContract]
    public class LibHistoryItemRenewal : LibHistoryItemEvent
    {
        /// <summary>
        /// DssnOld and OldReasonForIgnoringCaveWarning start null. LibHistoryItem fills them
        /// through their public setters each time it re-sorts its events.
        /// </summary>
        public LibHistoryItemRenewal(string medicationName, DateTime date, string dssnNew, Guid vibItemId, Guid previousVibItemId, string newReasonForIgnoringCaveWarning)
            : base(vibItemId, medicationName, date)
        {
            DssnOld = null;
            DssnNew = dssnNew;
            PreviousVibItemId = previousVibItemId;
            OldReasonForIgnoringCaveWarning = null;
            NewReasonForIgnoringCaveWarning = newReasonForIgnoringCaveWarning;
        }

        [DataMember]
        public string DssnOld { get; set; }
        [DataMember]
        public string DssnNew { get; private set; }
        [DataMember]
        public Guid PreviousVibItemId { get; private set; }
        [DataMember]
        public string OldReasonForIgnoringCaveWarning { get; set; }
        [DataMember]
        public string NewReasonForIgnoringCaveWarning { get; private set; }
    }
}
