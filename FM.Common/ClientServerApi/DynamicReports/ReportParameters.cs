/*
 * Serializable contracts describing a report request. ReportParameters carries the title texts,
 * two lists of IFilter objects, the chosen columns, grouping, sorting and page size. Most filters
 * build on DateFilterBase, which holds a start and end range, or on IdFilterBase<T>, which holds
 * an id list. Each concrete filter passes a name literal equal to its FilterName constant.
 * IsPopulated reports whether a filter holds any selection, and several filters replace it with
 * their own rule.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi.DynamicReports
{
    // This file contains data contracts for reporting framework

    // FRAMEWORK CONTRACTS
    [DataContract]
    public abstract class DateFilterBase : IFilter
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public DateTime? EndDate { get; set; }

        [DataMember]
        public DateTime? StartDate { get; set; }
        protected DateFilterBase(string filterName)
        {
            Name = filterName;
        }

        /// <summary>
        /// An open range is enough, so StartDate alone or EndDate alone counts as populated. No
        /// check ensures that StartDate precedes EndDate.
        /// </summary>
        public virtual bool IsPopulated => EndDate != null || StartDate != null;
    }

    [DataContract]
    public class IdFilterBase<T> : IIdFilter<T>, IFilter
    {
        /// <summary>
        /// The class is not abstract, but this protected constructor means it is built only through
        /// a subclass.
        /// </summary>
        protected IdFilterBase(string filterName)
        {
            Name = filterName;
        }

        /// <summary>
        /// The setter is private, unlike DateFilterBase.Name, so after construction only this class
        /// or deserialization changes it.
        /// </summary>
        [DataMember]
        public string Name { get; private set; }

        /// <summary>
        /// Null or empty Ids leave the filter unpopulated. A list holding a single special id, such
        /// as a "without" marker, still counts as populated.
        /// </summary>
        public bool IsPopulated => Ids != null && Ids.Count > 0;

        [DataMember]
        public IList<T> Ids { get; set; }
    }

    [DataContract]
    public class MedicationIdType
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public MedicationType IdType { get; set; }

        [DataMember]
        public string VirkestoffName { get; set; }
    }

    [DataContract]
    public class PatientFilterInfoRecord : IPatientFilterInfoRecord
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string FnrDnr { get; set; }

        [DataMember]
        public string Name { get; set; }
    }

    // FILTER CONTRACTS
    [DataContract]
    public class PatientFilterInfo : IdFilterBase<string>
    {
        public const string FilterName = "PatientFilter";

        /// <summary>
        /// The base name is a literal that repeats FilterName, and every filter here does the same,
        /// so renaming one means changing both to keep them equal.
        /// </summary>
        public PatientFilterInfo() : base("PatientFilter")
        {
        }
    }

    [DataContract]
    public class FastlegeFilterInfo : IdFilterBase<string>
    {
        public const string FilterName = "FastlegeFilter";
        public const string WithoutFastLegeId = "NoFastlegeId";

        public FastlegeFilterInfo() : base("FastlegeFilter")
        {
        }
    }
    
    [DataContract]
    public class MultidoseAnsvarligLegeFilterInfo : IdFilterBase<string>
    { 
        public const string FilterName = "MultidoseAnsvarligLegeFilter";
        public const string WithoutMultidoseAnsvarligLegeId = "NoMultidoseAnsvarligLegeId";
        
        public MultidoseAnsvarligLegeFilterInfo() : base("MultidoseAnsvarligLegeFilter")
        {
        }
    }

    public class AtcFilterInfo : IdFilterBase<string>
    {
        public const string FilterName = "AtcFilter";

        public AtcFilterInfo() : base("AtcFilter")
        {
        }
    }

    [DataContract]
    public class PrescriptionStatusFilterInfo : IdFilterBase<string>
    {
        public const string FilterName = "PrescriptionStatusFilter";
        //special id when all prescription status categories are in effect
        public const string AllLocallyRegisteredId = "AllLocal";

        public PrescriptionStatusFilterInfo() : base("PrescriptionStatusFilter")
        {
        }
    }

    [DataContract]
    public class OtherFilterInfo : IdFilterBase<string>
    {
        public const string FilterName = "OtherFilter";
        public const string DraftId = "Drafts";
        public const string DeletedId = "Deleted";

        public OtherFilterInfo() : base("OtherFilter")
        {
        }
    }

    [DataContract]
    public class MedicationFilterInfo : IdFilterBase<MedicationIdType>
    {
        public const string FilterName = "MedicationFilter";

        public MedicationFilterInfo() : base("MedicationFilter")
        {
        }
    }

    [DataContract]
    public class VirkestoffFilterInfo : IdFilterBase<MedicationIdType>
    {
        public const string FilterName = "VirkestoffFilter";

        public VirkestoffFilterInfo() : base("VirkestoffFilter")
        {
        }
    }

    [DataContract]
    public class SearchInVibOrIncludeHistoryFilterInfo : IdFilterBase<string>
    {
        public const string FilterName = "SearchInVibOrHistoryFilter";
        
        public const string SearchInVib = "SearchInVib";
        public const string SearchInHistory = "SearchInHistory";

        public SearchInVibOrIncludeHistoryFilterInfo() : base("SearchInVibOrHistoryFilter")
        {
        }
    }

    [DataContract]
    public class BrukFilterInfo : IdFilterBase<string>
    {
        public const string FilterName = "UsageFilter";

        public BrukFilterInfo() : base("UsageFilter")
        {
        }
    }

    [DataContract]
    public class PrescriptionGroupFilterInfo : IdFilterBase<string>
    {
        public const string FilterName = "PrescriptionGroupFilter";

        public PrescriptionGroupFilterInfo() : base("PrescriptionGroupFilter")
        {
        }
    }

    [DataContract]
    public class DeliveryFilterInfo : DateFilterBase
    {
        public const string FilterName = "DeliveryFilter";

        [DataMember]
        public bool RequireDeliveryDate { get; set; }

        [DataMember]
        public bool FilterOnDateRange { get; set; }

        /// <summary>
        /// Dates count only when FilterOnDateRange is set. For example, StartDate set with both
        /// flags false is not populated, while RequireDeliveryDate true with no dates is populated.
        /// </summary>
        public override bool IsPopulated => (FilterOnDateRange && base.IsPopulated) || RequireDeliveryDate;

        public DeliveryFilterInfo() : base("DeliveryFilter")
        {
        }
    }

    [DataContract]
    public class PrescriptionDateFilterInfo : DateFilterBase
    {
        public const string FilterName = "PrescriptionDateFilter";

        public PrescriptionDateFilterInfo() : base("PrescriptionDateFilter")
        {
        }
    }

    [DataContract]
    public class PatientPrescriptionCountFilterInfo : IFilter
    {
        public const string FilterName = "PatientPrescriptionCountFilter";

        [DataMember]
        public string Name { get; set; } = FilterName;

        /// <summary>
        /// A count of zero or below leaves the filter unpopulated.
        /// </summary>
        public bool IsPopulated => PrescriptionCount > 0;

        [DataMember]
        public int PrescriptionCount { get; set; }
    }

    [DataContract]
    public class PrescriptionTypeFilterInfo : IdFilterBase<string>
    {
        public const string FilterName = "PrescriptionTypeFilter";

        public PrescriptionTypeFilterInfo() : base("PrescriptionTypeFilter")
        {
        }
    }

    [DataContract]
    public class GroupByItemInfo : IdFilterBase<ReportColumn>
    {
        public const string FilterName = "GroupByFilter";
        
        public GroupByItemInfo() : base("GroupByFilter")
        {
        }
    }

    [DataContract]
    public class MedicationReviewFilterInfo : IFilter
    {
        public const string FilterName = "MedicationReviewFilter";

        [DataMember]
        public string Name { get; set; } = FilterName;

        /// <summary>
        /// Either a review date or the exclusion flag alone is enough to populate the filter.
        /// </summary>
        public bool IsPopulated => NextReviewDate != null || ExcludePatientsWithNoReviews;

        [DataMember]
        public DateTime? NextReviewDate { get; set; }

        [DataMember]
        public bool ExcludePatientsWithNoReviews { get; set; }
    }

    [DataContract]
    public class EventTypeFilterInfo : IdFilterBase<string>
    {
        public const string FilterName = "EventTypeFilter";
        
        /// <summary>
        /// Not marked DataMember, so DataContract serialization does not carry this list.
        /// IsPopulated also looks only at Ids, not at this list.
        /// </summary>
        public List<short> SelectedEventTypes { get; set; }

        public EventTypeFilterInfo() : base("EventTypeFilter")
        {
        }
    }

    [DataContract]
    public class BrukerFilterInfo : IdFilterBase<string>
    {
        public const string FilterName = "BrukerFilter";

        public BrukerFilterInfo() : base("BrukerFilter")
        {
        }
    }

    // REPORT CONTRACTS
    [DataContract]
    public class ReportGrouping
    {
        [DataMember]
        public bool ViewResepter { get; set; }

        [DataMember]
        public ReportColumn Column { get; set; }
    }

    [DataContract]
    public class ReportParameters
    {
        [DataMember]
        public string ReportTitle { get; set; }

        [DataMember]
        public string FilterInfoTitle { get; set; }

        [DataMember]
        public Guid? TypeId { get; set; }
        
        /// <summary>
        /// Typed as the IFilter interface, so each filter's runtime type decides which IsPopulated
        /// rule applies.
        /// </summary>
        [DataMember]
        public IList<IFilter> Filters { get; set; }

        [DataMember]
        public IList<IFilter> PostQueryFilters { get; set; }

        [DataMember]
        public IList<ReportColumn> Columns { get; set; }

        /// <summary>
        /// PrintableRow.SetGroupHeaderInfo reads GroupBy.Column, so GroupBy must be set before
        /// group headers are built.
        /// </summary>
        [DataMember]
        public ReportGrouping GroupBy { get; set; }

        /// <summary>
        /// Each ReportSorting pairs one column with a direction; nothing here checks the list for
        /// repeated columns.
        /// </summary>
        [DataMember]
        public IList<ReportSorting> SortBy { get; set; }

        [DataMember]
        public int RowsPerPage { get; set; }

        [DataMember]
        public bool ShowDeliveries { get; set; }

        [DataMember]
        public bool ShowPatientCount { get; set; }

        [DataMember]
        public bool IncludeExtraGroupHeaderInfo { get; set; }

        [DataMember]
        public ReportGenerationMethod Method { get; set; }
    }

    [DataContract]
    public class ReportSorting
    {
        [DataMember]
        public bool IsDescending { get; set; }

        [DataMember]
        public ReportColumn Column { get; set; }
    }
}
