using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Common.Utilities;
using VALMEBEX.Common.DataModel;
using Patient = FM.Common.DataModel.MsgHead.V2006_05_24.Patient;
using Address = FM.Common.DataModel.MsgHead.V2006_05_24.Address;
using Ident = FM.Common.DataModel.MsgHead.V2006_05_24.Ident;
using SvarSamtykke = FM.Common.DataModel.M242.V2008_09_01.SvarSamtykke;

namespace FM.Common.DataModel
{
    /// <summary>
    /// A patient as the client and the server share it: the person (as in the message head), the
    /// patient's CAVE, doctors, multidose (PLL) state, addresses and the times of the last look-ups
    /// in the prescription intermediary (RF) and the summary care record (KJ).
    /// </summary>
    [DataContract]
    public class PatientItem
    {
        public PatientItem()
        {
            M25GeneralComments = new List<PatientM25GeneralComment>();
            DeliveryRequestComment = new List<DeliveryRequestComment>();
            PatientAddress = new List<Address>();
            ResponsibleDoctors = new List<ResponsibleDoctor>();
            CaveInfoIncludingDiscarded = new List<CaveInfo>();
            HelfoApplication = new List<HelfoApplication>();
        }

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public Patient Patient { get; set; }

        [DataMember]
        public bool ShowLastNameFirstInFullName { get; set; }

        /// <summary>
        /// Every identity value the patient has been known by (also replaced ones).
        /// </summary>
        [DataMember]
        public List<string> AllKnownIdentIds { get; set; }

        /// <summary>
        /// Every identity the patient has been known by; Patient holds only the current ones.
        /// </summary>
        [DataMember]
        public List<Ident> KnownIdentityValues { get; set; }

        /// <summary>
        /// Set when the patient's D-number was replaced by a national identity number.
        /// </summary>
        [DataMember]
        public bool IdentityChangedFromDnrToFnr { get; set; }

        [DataMember]
        public string EpjPasientHash { get; set; }

        [DataMember]
        public bool HasUnstructuredHistory { get; set; }

        [DataMember]
        public bool? Frikort { get; set; }

        [DataMember]
        public Utlending Utlending { get; set; }

        /// <summary>
        /// All of the patient's CAVE entries, also the discarded ones.
        /// </summary>
        [DataMember]
        public IList<CaveInfo> CaveInfoIncludingDiscarded { get; set; }

        /// <summary>
        /// The patient's CAVE entries that are not discarded.
        /// </summary>
        public IList<CaveInfo> CaveInfo => CaveInfoIncludingDiscarded?.Where(cave => cave.IsDiscarded != true).ToList();

        [DataMember]
        public IList<HelfoApplication> HelfoApplication { get; set; }

        /// <summary>
        /// An application to HELFO that has been started but not sent.
        /// </summary>
        public bool HasDraftHelfoApplications => HelfoApplication != null && HelfoApplication.Any(application => application.ApplicationInfo != null && application.ApplicationInfo.Sent == null && !application.ApplicationInfo.IsManualApplication);

        [DataMember]
        public List<ResponsibleDoctor> ResponsibleDoctors { get; set; }

        [DataMember]
        public string FastlegeHprId { get; set; }

        [DataMember]
        public Guid? LastRegisteredFastlegeId { get; set; }

        [DataMember]
        public MultiDoseDoctor CurrentMultidoseDoctor { get; set; }

        [DataMember]
        public MultiDoseDoctor PreviousMultidoseDoctor { get; set; }

        [DataMember]
        public MultiDosePharmacy MultidosePharmacy { get; set; }

        [DataMember]
        public CodedString MultidoseAgreementLevel { get; set; }

        [DataMember]
        public bool? MDRegistrationAnswered { get; set; }

        [DataMember]
        public PloInfo PloInfo { get; set; }

        /// <summary>
        /// The patient has a list of medicines (PLL) kept in RF.
        /// </summary>
        [DataMember]
        public bool PllRegistered { get; set; }

        public bool IsPll => PllRegistered;

        [DataMember]
        public DateTime? Bestillingsfrist { get; set; }

        [DataMember]
        public DateTime? FirstDose { get; set; }

        [DataMember]
        public DateTime? LastDose { get; set; }

        [DataMember]
        public DateTime? LastReceivedM253 { get; set; }

        [DataMember]
        public IList<PatientM25GeneralComment> M25GeneralComments { get; set; }

        [DataMember]
        public IList<DeliveryRequestComment> DeliveryRequestComment { get; set; }

        [DataMember]
        public IList<Address> PatientAddress { get; set; }

        [DataMember]
        public Address DeliveryRequestLastUsedAddress { get; set; }

        [DataMember]
        public Guid? ShipmentLocationId { get; set; }

        [DataMember]
        public bool? IsSubscribingToReceiveM8 { get; set; }

        [DataMember]
        public DateTime? M8SubscriptionDate { get; set; }

        /// <summary>
        /// The patient's consent to dispensing reports (M8): the subscription as stored.
        /// </summary>
        public bool? PermissionToReceiveM8 => IsSubscribingToReceiveM8;

        public DateTime? PermissionToReceiveM8Date => M8SubscriptionDate;

        /// <summary>
        /// RF's answer to the last consent request (M242); null when none was made.
        /// </summary>
        [DataMember]
        public SvarSamtykke SvarSamtykke { get; set; }

        [DataMember]
        public DateTime? AdmissionDateTime { get; set; }

        [DataMember]
        public string AdmissionOrganization { get; set; }

        [DataMember]
        public string AdmissionOrganizationReshId { get; set; }

        [DataMember]
        public DateTime? LastReceivedAdmissionDateTime { get; set; }

        [DataMember]
        public PatientDischarge Discharge { get; set; }

        [DataMember]
        public DateTime? PlannedMedicationReview { get; set; }

        [DataMember]
        public bool HasPlannedNextReview { get; set; }

        [DataMember]
        public DateTime? LastMedicationReview { get; set; }

        [DataMember]
        public bool ExcludeFromMedicationReview { get; set; }

        /// <summary>
        /// Look-ups still to be done for the patient; null when there are none.
        /// </summary>
        [DataMember]
        public IList<CodedString> PendingActions { get; set; }

        /// <summary>
        /// The last full query (M95) in RF.
        /// </summary>
        [DataMember]
        public DateTime? LastFullM95Time { get; set; }

        /// <summary>
        /// The last limited query (M95) in RF (only the prescriptions the user may see).
        /// </summary>
        [DataMember]
        public DateTime? LastLimitedM95Time { get; set; }

        [DataMember]
        public Guid? LastLookupDoneByUser { get; set; }

        [DataMember]
        public bool LastRfLookupWithM251 { get; set; }

        [DataMember]
        public bool LastRfLookupWithM252 { get; set; }

        [DataMember]
        public DateTime? LastKjLookup { get; set; }

        [DataMember]
        public DateTime? LastKjLookupFromDate { get; set; }

        [DataMember]
        public DateTime? LastM25Time { get; set; }

        [DataMember]
        public DateTime? LastReceivedM251Time { get; set; }

        /// <summary>
        /// The last query in RF, full or limited.
        /// </summary>
        public DateTime? LastM95Time => !LastLimitedM95Time.HasValue ? LastFullM95Time
            : !LastFullM95Time.HasValue || LastLimitedM95Time > LastFullM95Time ? LastLimitedM95Time : LastFullM95Time;

        /// <summary>
        /// The last query in RF was a limited one.
        /// </summary>
        public bool LastM95WasLimited => LastLimitedM95Time.HasValue && (!LastFullM95Time.HasValue || LastLimitedM95Time > LastFullM95Time);

        public bool LastRfQueryWasLimited => LastM95WasLimited;

        public string FullName => Patient == null ? null : FormatFullName.GetFullName(Patient.GivenName, Patient.MiddleName, Patient.FamilyName, ShowLastNameFirstInFullName);

        /// <summary>
        /// The patient's telephone numbers, separated by commas.
        /// </summary>
        public string TelephoneText
        {
            get
            {
                if (Patient?.TeleCom == null)
                {
                    return string.Empty;
                }

                return string.Join(", ", Patient.TeleCom
                    .Where(telecom => telecom.TeleAddress?.V != null)
                    .Select(telecom => telecom.TeleAddress.V.OriginalString)
                    .Select(address => address.StartsWith("tel:", StringComparison.OrdinalIgnoreCase) ? address.Substring(4) : address));
            }
        }

        public PatientLimitedInfo LimitedInfo => new PatientLimitedInfo(
            Id,
            Patient?.GivenName,
            Patient?.MiddleName,
            Patient?.FamilyName,
            Patient?.Gender ?? CsGenderEnum.UnSpecified,
            Patient?.DateOfBirth,
            Patient?.Fnr,
            Patient?.Dnr,
            Patient?.Hnr,
            Patient?.Xxx,
            ShowLastNameFirstInFullName,
            LastM95Time,
            LastKjLookup,
            CurrentMultidoseDoctor?.LocalUser != null,
            LastRfLookupWithM251,
            LastRfLookupWithM252,
            PllRegistered,
            LastM95WasLimited,
            AllKnownIdentIds);

        /// <summary>
        /// The multidose doctor in charge now: the current one while its period runs; null when
        /// there is none or its period has not begun or has ended.
        /// </summary>
        public MultiDoseDoctor GetMultidoseDoctor(IClock clock)
        {
            var doctor = CurrentMultidoseDoctor;
            if (doctor == null)
            {
                return null;
            }

            if (doctor.ActiveFrom.HasValue && doctor.ActiveFrom.Value > clock.Now)
            {
                return null;
            }

            if (doctor.ActiveUntil.HasValue && doctor.ActiveUntil.Value.Date < clock.Today)
            {
                return null;
            }

            return doctor;
        }

        public string GetCurrentMdHprId(IClock clock)
        {
            return GetMultidoseDoctor(clock)?.Hpr;
        }

        /// <summary>
        /// The HER id of the multidose doctor in charge now, when that doctor is a user here.
        /// </summary>
        public string GetCurrentMdHerIdIfLocal(IClock clock)
        {
            var doctor = GetMultidoseDoctor(clock);
            return doctor?.LocalUser != null ? doctor.HerId : null;
        }

        /// <summary>
        /// True when this user made a full query in RF for the patient within the timeout.
        /// </summary>
        public bool FullLookupWithinTimeoutAndSession(IClock clock, TimeSpan timeout, Guid userId)
        {
            return LastFullM95Time.HasValue &&
                   clock.Now - LastFullM95Time.Value <= timeout &&
                   LastLookupDoneByUser == userId;
        }

        /// <summary>
        /// The patient as the EPJ API describes it.
        /// </summary>
        public Pasient ToPasient(IClock clock)
        {
            return Patient?.ToPasient(ResponsibleDoctors, GetMultidoseDoctor(clock));
        }
    }
}
