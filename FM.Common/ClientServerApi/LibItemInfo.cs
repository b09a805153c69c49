using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.Viewer;
using FM.Common.DataModel.Warnings;
using VALMEBEX.Common.DataModel.Viewer;

namespace FM.Common.ClientServerApi
{
    /// <summary>
    /// Medication (LIB) prescription view sent to the client; the prescription's values are copied
    /// once from the LibViewer at construction. The warning members (cave, interactions, SLV,
    /// double medication) are filled afterwards by the server's checkers.
    /// </summary>
    [DataContract]
    [KnownType(typeof(ActiveIngredient))]
    public class LibItemInfo : VibItemInfoBase, ISortableLibItemInfo
    {
        /// <summary>
        /// FEST id of the drug (brand name, package or substance), or the id of the free-text
        /// medication or preparation as text.
        /// </summary>
        [DataMember]
        public string LegemiddelId { get; private set; }

        [DataMember]
        public string NavnFormStyrke { get; private set; }

        /// <summary>
        /// The medication name is what lists show for this item; it is computed and not serialized.
        /// </summary>
        public override string DisplayName => NavnFormStyrke;

        public string Name => NavnFormStyrke;

        [DataMember]
        public Guid? FreeTextMedicationId { get; private set; }

        [DataMember]
        public Guid? PreparationId { get; private set; }

        [DataMember]
        public Guid? ExternalId { get; private set; }

        [DataMember]
        public Guid? HelfoApplicationId { get; private set; }

        [DataMember]
        public bool IsMerkevare { get; private set; }

        [DataMember]
        public bool IsPakning { get; private set; }

        [DataMember]
        public bool IsVirkestoff { get; private set; }

        [DataMember]
        public bool IsFreeText { get; private set; }

        [DataMember]
        public bool IsVaccination { get; private set; }

        [DataMember]
        public bool IsHeadOfHistoryChain { get; private set; }

        [DataMember]
        public IList<string> AtcCodesComplete { get; private set; }

        /// <summary>
        /// The FEST brand name ids the prescribed drug maps to (for a package or substance, the
        /// brand names it covers).
        /// </summary>
        [DataMember]
        public IList<string> MappedLegemiddelMerkevareIds { get; private set; }

        [DataMember]
        public IList<IActiveIngredient> VirkestoffList { get; private set; }

        [DataMember]
        public string Virkestoff { get; private set; }

        [DataMember]
        public IList<SortedStrength> SortedStrength { get; private set; }

        /// <summary>
        /// Orders the prescriptions by their active ingredients' strengths (the standard LIB sorting).
        /// </summary>
        public IStrengthAndOrderComparer SortedStrengthSorting => new StrengthAndOrderComparer { ActiveIngredients = SortedStrength };

        DateTime? ISortableLibItemInfo.ReseptSendDate => ReseptSentDate;

        /// <summary>
        /// "F", "K", "B" or "V" for fixed, course, as needed or vaccine; empty for other use.
        /// </summary>
        [DataMember]
        public string Bruk { get; private set; }

        [DataMember]
        public string Bruksomrade { get; private set; }

        [DataMember]
        public string Indication { get; private set; }

        [DataMember]
        public string Dosering { get; private set; }

        [DataMember]
        public string Dssn { get; private set; }

        [DataMember]
        public string DssnWithForholdsRegel { get; private set; }

        [DataMember]
        public string ShortDosing { get; private set; }

        /// <summary>
        /// The prescribed structured dosings as XML.
        /// </summary>
        [DataMember]
        public IList<XElement> Doseringer { get; private set; }

        /// <summary>
        /// True when the last structured dosing has an end date and the treatment either has no
        /// stop or stops on that same day.
        /// </summary>
        [DataMember]
        public bool DosingHasEndDateAndEqualStopDateOrNoStop { get; private set; }

        [DataMember]
        public int Reiterasjon { get; private set; }

        [DataMember]
        public string ReitUtl { get; private set; }

        [DataMember]
        public string PackageInformation { get; private set; }

        /// <summary>
        /// The FEST package information of a package prescription, as text.
        /// </summary>
        [DataMember]
        public string PackageInformationDetails { get; private set; }

        [DataMember]
        public double? Amount { get; private set; }

        [DataMember]
        public string AmountUnit { get; private set; }

        [DataMember]
        public string RefusjonKode { get; private set; }

        [DataMember]
        public CodedValue Refusjonshjemmel { get; private set; }

        [DataMember]
        public bool CanGenericSubstitute { get; private set; }

        [DataMember]
        public bool GuardianAccessReservation { get; private set; }

        /// <summary>
        /// The prescription type code (see CodingSystems.PrescriptionType).
        /// </summary>
        [DataMember]
        public string Status { get; private set; }

        /// <summary>
        /// The prescription type code, read where an imported registration is told apart.
        /// </summary>
        [DataMember]
        public string ImportedRegStatus { get; private set; }

        /// <summary>
        /// DateTime.MinValue when the prescription gives no "goods until" date.
        /// </summary>
        [DataMember]
        public DateTime VarerTil { get; private set; }

        [DataMember]
        public string OrganizationName { get; private set; }

        [DataMember]
        public string ReasonForIgnoringCaveWarning { get; private set; }

        [DataMember]
        public string DiscardComment { get; private set; }

        [DataMember]
        public bool IsAnticoagulant { get; private set; }

        [DataMember]
        public bool CanBeAnticoagulant { get; private set; }

        [DataMember]
        public bool CanPause { get; private set; }

        [DataMember]
        public bool IsPaused { get; private set; }

        [DataMember]
        public string PauseReason { get; private set; }

        [DataMember]
        public string ChangeReason { get; set; }

        [DataMember]
        public bool CannotRenewReasonNotActiveInFest { get; set; }

        [DataMember]
        public bool CannotRenewReasonNotFoundInFest { get; set; }

        /// <summary>
        /// True when a paper prescription's M8 names a prescriber known as a local user.
        /// </summary>
        [DataMember]
        public bool M8ForPaperPrescription { get; set; }

        /// <summary>
        /// The treatment was stopped from outside (a pharmacy's list or the exchange).
        /// </summary>
        [DataMember]
        public bool TreatmentStoppedRemotely { get; set; }

        [DataMember]
        public LibCommentItem LibComment { get; set; }

        [DataMember]
        public bool HasCave { get; set; }

        [DataMember]
        public IList<CaveResultItem> CaveItems { get; set; }

        [DataMember]
        public bool HasRedInteraction { get; set; }

        [DataMember]
        public bool HasOrangeInteraction { get; set; }

        [DataMember]
        public bool HasGreenInteraction { get; set; }

        [DataMember]
        public List<string> InteractsRedAgainst { get; set; }

        [DataMember]
        public List<string> InteractsOrangeAgainst { get; set; }

        [DataMember]
        public List<string> InteractsGreenAgainst { get; set; }

        [DataMember]
        public bool InteractionsUnknown { get; set; }

        [DataMember]
        public bool InteractionsUnknownPreparationItems { get; set; }

        [DataMember]
        public bool HasSlvWarning { get; set; }

        [DataMember]
        public IList<SlvWarning> SlvWarnings { get; set; }

        [DataMember]
        public bool HasDoubleMedicationWarning { get; set; }

        [DataMember]
        public List<string> DoubleMedicationWarningNames { get; set; }

        [DataMember]
        public int? AtcLevelForDoubleMedicationTooltip { get; set; }

        /// <summary>
        /// The server's item; not sent to the client.
        /// </summary>
        public VibItem Item { get; set; }

        /// <summary>The prescribed medication as XML (brand, package or active substance, as Resept.Legemiddel gives it); null for other items.</summary>
        [DataMember]
        public XElement Legemiddel { get; private set; }

        /// <summary>The state of an application to the medicines agency (SLV) for this prescription, if any.</summary>
        [DataMember]
        public SlvApplicationStatus StatusSlv { get; private set; }

        /// <summary>The pharmacy the prescription is reserved for dispensing by, if any.</summary>
        [DataMember]
        public string ReseptReservertForEkspederingAv { get; private set; }

        /// <summary>The prescription's status in RF.</summary>
        public CodedString ReseptStatus => RfReseptStatus;

        /// <summary>True when RF's status says that SLV has rejected the application.</summary>
        public bool IsRejectedBySlv => RfReseptStatus?.V == CodingSystems.ReseptStatus.AvslattSoknadFraSlv.V;

        /// <summary>The last delivery's date (DateTime.MinValue: none).</summary>
        public DateTime Utleveringsdato => LastDeliveryDate;

        /// <summary>The structured dosings, typed.</summary>
        public IList<Dosering> Doserings => Doseringer?.Select(x => (Dosering)x).ToList();

        public bool HasStructuredDosing => Doseringer != null && Doseringer.Any();

        /// <summary>
        /// Permission flags and user data pass to the base as for the other item kinds; the
        /// prescription's own values are read from the viewer, which must not be null.
        /// </summary>
        public LibItemInfo(LibViewer viewer, bool canRecall, bool canImport, bool canRemove, bool canUndo, bool canAccept, bool canReject, bool canChange, bool canRenew, bool canRenewWithChange, bool canStopPrescription, IList<string> mappedLegemiddelMerkevareIds, User prescriptionRegisteredByUser, IList<IActiveIngredient> virkestoffList, DateTime? reseptSendDate, DateTime? reseptPrintDate, IList<Pakningsinfo> packageInfoList, User lastEditedByUser, User approvedByUser, User lastChangeMadeByUser, User requestedBy, bool isProposedToSeponate, IList<XElement> doseringer, CodedString multidoseProposedLibStatus, IList<PrescriptionQuestion> questions, bool canPause, bool isPaused, bool willNotBeUpdatedByRfLookup, DateTime? lastKnownM96Time, User previousDraftCreatedBy, string pauseReason, string newReseptId, string reseptId, string reasonForCannotRenew = null)
            : base(viewer, canRecall, canImport, canRemove, canUndo, canAccept, canReject, canChange, canRenew, canRenewWithChange, canStopPrescription, prescriptionRegisteredByUser, reseptSendDate, reseptPrintDate,
                lastEditedByUser, approvedByUser, lastChangeMadeByUser, requestedBy, isProposedToSeponate, willNotBeUpdatedByRfLookup, lastKnownM96Time, previousDraftCreatedBy,
                multidoseProposedLibStatus, questions, newReseptId, reseptId, reasonForCannotRenew)
        {
            var vibItem = viewer.VibItem;

            this.Item = vibItem;
            this.Legemiddel = vibItem.Prescription?.Legemiddel?.UnTyped;
            this.StatusSlv = vibItem.SlvApplicationStatus;
            this.ReseptReservertForEkspederingAv = vibItem.DeliveryInfo?.ReservedForDeliveryBy;
            this.LegemiddelId = viewer.Id;
            this.NavnFormStyrke = viewer.NavnFormStyrke;
            this.FreeTextMedicationId = vibItem.PrescriptionProperties.FreeTextMedicationId;
            this.PreparationId = vibItem.PrescriptionProperties.PreparationId;
            this.ExternalId = vibItem.ExternalId;
            this.HelfoApplicationId = vibItem.HelfoApplicationId;
            this.IsMerkevare = viewer.IsMerkevare;
            this.IsPakning = viewer.IsPakning;
            this.IsVirkestoff = viewer.IsVirkestoff;
            this.IsFreeText = viewer.IsFreeText;
            this.IsVaccination = viewer.IsVaccination;
            this.IsHeadOfHistoryChain = vibItem.IsHeadOfHistoryChain;
            this.AtcCodesComplete = viewer.AtcCodesComplete.ToList();
            this.MappedLegemiddelMerkevareIds = mappedLegemiddelMerkevareIds ?? new List<string>();
            this.VirkestoffList = virkestoffList;
            this.Virkestoff = viewer.Virkestoff;
            this.SortedStrength = vibItem.SortedStrength;
            this.Bruk = viewer.Bruk;
            this.Bruksomrade = viewer.Bruksomrade;
            this.Indication = viewer.Indication;
            this.Dosering = viewer.Dosering;
            this.Dssn = viewer.Dssn;
            this.DssnWithForholdsRegel = viewer.DssnWithForholdsRegel;
            this.ShortDosing = viewer.ShortDosing;
            this.Doseringer = doseringer;
            this.Reiterasjon = viewer.Reiterasjon;
            this.ReitUtl = viewer.ReitUtl;
            this.PackageInformation = viewer.PackageInformation;
            this.PackageInformationDetails = packageInfoList != null && packageInfoList.Any() ? PakningsInfoFormatter.AsString(packageInfoList) : string.Empty;
            this.Amount = viewer.Amount;
            this.AmountUnit = viewer.AmountUnit;
            this.RefusjonKode = viewer.RefusjonKode;
            this.Refusjonshjemmel = viewer.Refusjonshjemmel;
            this.CanGenericSubstitute = viewer.CanGenericSubstitute;
            this.GuardianAccessReservation = viewer.GuardianAccessReservation;
            this.Status = viewer.Status;
            this.ImportedRegStatus = vibItem.PrescriptionType?.V;
            this.VarerTil = viewer.VarerTil ?? DateTime.MinValue;
            this.OrganizationName = viewer.OrganizationName;
            this.ReasonForIgnoringCaveWarning = vibItem.PrescriptionProperties.ReasonForIgnoringCaveWarning;
            this.DiscardComment = vibItem.DiscardComment;
            this.IsAnticoagulant = vibItem.IsAnticoagulant;
            this.CanBeAnticoagulant = vibItem.CanBeAnticoagulant;
            this.CanPause = canPause;
            this.IsPaused = isPaused;
            this.PauseReason = pauseReason;
            this.TreatmentStoppedRemotely = vibItem.TreatmentStoppedRemotely;

            var dosings = vibItem.Prescription?.ReseptDokLegemiddel?.Forskrivning?.Dosering;
            DateTime? dosingEnd = dosings != null && dosings.Any() ? dosings.Last().Sluttidspunkt.ToDateTime() : null;
            this.DosingHasEndDateAndEqualStopDateOrNoStop = dosingEnd.HasValue &&
                (vibItem.TreatmentStop == null || vibItem.TreatmentStop.StopDate.Date == dosingEnd.Value.Date);

            this.CaveItems = new List<CaveResultItem>();
            this.InteractsRedAgainst = new List<string>();
            this.InteractsOrangeAgainst = new List<string>();
            this.InteractsGreenAgainst = new List<string>();
            this.DoubleMedicationWarningNames = new List<string>();
        }

        /// <summary>
        /// Always true here, letting callers tell medication items from other base items without a
        /// type test.
        /// </summary>
        public override bool IsLib => true;

        public override bool IsVaccine => this.IsVaccination;

        /// <summary>
        /// True for a package prescription.
        /// </summary>
        public bool IsPackage()
        {
            return this.IsPakning;
        }
    }
}
