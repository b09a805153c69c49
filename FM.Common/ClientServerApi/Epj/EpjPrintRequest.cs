/*
 * Defines the data contracts for a print request passed between client and server. EpjPrintRequest
 * carries organization and location text, a printer choice and one optional section per kind of
 * printout. Each section class holds its own options plus a list of patient items, each item a
 * tuple of a Guid, four strings and an Institution.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi.Epj
{
    [DataContract]
    public class EpjPrintRequest
    {
        /// <summary>
        /// UseConfiguratedPrinter and PrinterToUse are separate members, and nothing here checks
        /// that they agree.
        /// </summary>
        [DataMember]
        public bool UseConfiguratedPrinter { get; set; }
        [DataMember]
        public string OrganizationName { get; set; }
        [DataMember]
        public string OrganizationDistrict { get; set; }
        [DataMember]
        public string OrganizationCity { get; set; }
        [DataMember]
        public string OrganizationSone { get; set; }
        [DataMember]
        public string OrganizationDelsone { get; set; }
        [DataMember]
        public string PostName { get; set; }
        [DataMember]
        public string AvdelingName { get; set; }
        [DataMember]
        public PrinterConfigurationItem PrinterToUse { get; set; }
        /// <summary>
        /// The sections are independent, and any of them may be null; no rule here requires exactly
        /// one to be set.
        /// </summary>
        [DataMember]
        public EpjPrintLibsToPlo LibsToPlo { get; set; }
        [DataMember]
        public EpjPrintVibRequest Vib { get; set; }
        [DataMember]
        public EpjPrintAkJournal AkJournal { get; set; }
        [DataMember]
        public EpjPrintAkJournalList AkJournalList { get; set; }
        [DataMember]
        public EpjPrintDosett Dosett { get; set; }
    }

    [DataContract]
    public class EpjPrintLibsToPlo
    {
        /// <summary>
        /// Every section uses the same six-part tuple shape for PatientItems, so the same patient
        /// list can be handed to any of them.
        /// </summary>
        [DataMember]
        public IList<Tuple<Guid, string, string, string, string, Institution>> PatientItems { get; set; }
    }

    [DataContract]
    public class EpjPrintVibRequest
    {
        [DataMember]
        public bool HasToPrintNibFib { get; set; }
        [DataMember]
        public IList<Tuple<Guid, string, string, string, string, Institution>> PatientItems { get; set; }
    }

    [DataContract]
    public class EpjPrintAkJournal
    {
        [DataMember]
        public bool IncludeAkHistoric { get; set; }
        [DataMember]
        public IList<Tuple<Guid, string, string, string, string, Institution>> PatientItems { get; set; }
    }

    [DataContract]
    public class EpjPrintAkJournalList
    {
        /// <summary>
        /// Both bounds are nullable, so either end of the period may be left open.
        /// </summary>
        [DataMember]
        public DateTime? StartDate { get; set; }
        [DataMember]
        public DateTime? EndDate { get; set; }
        [DataMember]
        public AkListSortering Sortering { get; set; }
        [DataMember]
        public AkListType ListType { get; set; }
        [DataMember]
        public IList<Tuple<Guid, string, string, string, string, Institution>> PatientItems { get; set; }
    }

    [DataContract]
    public class EpjPrintDosett
    {
        [DataMember]
        public bool OnlyDosettMedication { get; set; }
        /// <summary>
        /// Unlike the AkJournalList dates, this one is not nullable, so leaving it unset sends
        /// DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime StartDate { get; set; }
        [DataMember]
        public bool IncludeSeponated { get; set; }
        /// <summary>
        /// Nullable, so a request can leave the dosett type unset.
        /// </summary>
        [DataMember]
        public DosettType? DosettType { get; set; }
        [DataMember]
        public IList<Tuple<Guid, string, string, string, string, Institution>> PatientItems { get; set; }
    }
}
