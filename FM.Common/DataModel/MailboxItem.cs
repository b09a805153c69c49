/*
 * Serializable data contracts for the client-server API, covering mailbox messages, medication
 * list updates, reviews, link results and multidose comparisons, plus a fixed catalog of unit
 * types. LibUpdateItem is the central type: one constructor fills it from a local VibItem, another
 * from a remote entry and its prescription document. Each constructor sets IsEmpty when its source
 * yields no medication. MultidoseVibItem pairs a local and a remote LibUpdateItem and reads its
 * sort keys mostly from the local side, and MultidoseComparerItem gathers those pairs with cave
 * pairs and roles. Several types hold XML as XElement and cast it to typed wrappers when read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using FM.Common.ClientServerApi;


namespace FM.Common.DataModel
{
    public static class UnitTypes
    {
        /// <summary>
        /// Holds six fixed entries. The "cal" and "J" entries share the same third and fourth
        /// arguments, so a lookup on those values finds two matches.
        /// </summary>
        public static readonly IEnumerable<IUnitType> All = new System.Collections.ObjectModel.Collection<IUnitType>
                                                            {
                                                                new UnitType("l", "liter", "v", "volume"),
                                                                new UnitType("g", "gram", "m", "mass"),
                                                                new UnitType("mol", "mole", "n", "amount of substance"),
                                                                new UnitType("cal", "calorie", "E", "energy"),
                                                                new UnitType("J", "joule", "E", "energy"),
                                                                new UnitType("Bq", "becquerel", "Bq", "radioactivity"),
                                                            };

        /// <summary>
        /// This initializer depends on All being declared above it, because static fields
        /// initialize in textual order; otherwise All would still be null here and Select would
        /// throw. Select is lazy, so the projection over All runs again on each enumeration.
        /// </summary>
        public static readonly IEnumerable<string> AllUnitsOnly = All.Select(x => x.Unit);
    }

    /// <summary>
    /// Both link ids are nullable, so a comment can carry a treatment id, a prescription id, both
    /// or neither.
    /// </summary>
    [DataContract]
    public class LibCommentItem
    {

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public Guid? TreatmentId { get; set; }

        [DataMember]
        public Guid? PrescriptionId { get; set; }

        [DataMember]
        public DateTime Created { get; set; }

        [DataMember]
        public string CreatedBy { get; set; }

        [DataMember]
        public string Comment { get; set; }
    }

    /// <summary>
    /// The second LibUpdateItem constructor creates these itself when the caller passes no list,
    /// and leaves SourceInfo null in that case.
    /// </summary>
    [DataContract]
    public class QuestionWithSourceInfo
    {
        [DataMember]
        public System.Xml.Linq.XElement Question { get; set; }

        [DataMember]
        public CodedString SourceInfo { get; set; }
    }

    [DataContract]
    public class LibUpdateItem
    {
        /// <summary>
        /// Marks a blank item as empty so callers can tell it apart from one built from data.
        /// DataContractSerializer does not run constructors, so after deserialization IsEmpty comes
        /// only from the payload.
        /// </summary>
        public LibUpdateItem()
        {
            IsEmpty = true;
        }

        /// <summary>
        /// A null item leaves every field at its default and only sets IsEmpty.
        /// </summary>
        public LibUpdateItem(VibItem item)
        {
            if (item != null)
            {
                Atc = item.Atc;
                NavnFormStryke = item.PrescriptionName;
                // Joins ingredient names with ", ", so names "A" and "B" give "A, B". A null list
                // gives an empty string, not null.
                Virkestoff = item.VirkestoffList != null ? string.Join(", ", item.VirkestoffList.Select(x => x.Name)) : string.Empty;
                Bruksomrade = item.Prescription?.ReseptDokLegemiddel?.Forskrivning?.Bruksomrade;
                // Uses Dssn when it has non-whitespace text, then the DN of ShortDosing, then an
                // empty string. For example, a Dssn of "  " with a ShortDosing present yields
                // ShortDosing.DN.
                Dosering = !string.IsNullOrWhiteSpace(item.PrescriptionProperties.Dssn) ? item.PrescriptionProperties.Dssn : item.PrescriptionProperties.ShortDosing != null ? item.PrescriptionProperties.ShortDosing.DN : string.Empty;
                // Reduces the Bruk code through GetFirstLetter only when the Forskrivning chain is
                // reachable; otherwise this is an empty string.
                Bruk = item.Prescription?.ReseptDokLegemiddel?.Forskrivning != null
                           ? CodingSystems.Legemiddelbruk.GetFirstLetter(item.Prescription.ReseptDokLegemiddel.Forskrivning.Bruk)
                           : string.Empty;
                VibItemId = item.Id;
                HistoryGroupId = item.HistoryGroupId;
                // Stays null when GetMultidoseQuestion finds no question for the item.
                QuestionId = MultidoseProposedLibStatus.GetMultidoseQuestion(item, false)?.Id;
                SortedStrength = item.SortedStrength;
                CanBeAnticoagulant = item.CanBeAnticoagulant;
                IsDraft = item.CurrentState == VibItemStates.Draft;
            }
            else
            {
                IsEmpty = true;
            }
        }
        /// <summary>
        /// Builds an item from a remote entry and its prescription document. eVib is only read when
        /// doc and Forskrivning are present.
        /// </summary>
        public LibUpdateItem(FM.Common.DataModel.M25.V2013_10_08.EnkeltoppforingLIB eVib, FM.Common.DataModel.M1.V2013_10_08.ReseptDokLegemiddel doc , IList<QuestionWithSourceInfo> questionsWithSourceInfo, IEnumerable<string> virkestoffs  )
        {
            // The four medication kinds are checked in a fixed order (merkevare, virkestoff,
            // pakning, blanding), and the first non-null one supplies the name and dosing. In
            // every branch Dosering comes from DosVeiledEnkel.
            if (doc?.Forskrivning != null)
            {
                if (doc.Forskrivning.LegemiddelMerkevare != null)
                {
                    Atc = doc.Forskrivning.LegemiddelMerkevare.Atc?.V;
                    NavnFormStryke = doc.Forskrivning.LegemiddelMerkevare.NavnFormStyrke;
                    Dosering = doc.Forskrivning.DosVeiledEnkel;
                }
                else if (doc.Forskrivning.LegemiddelVirkestoff != null)
                {
                    Atc = doc.Forskrivning.LegemiddelVirkestoff.Atc?.V;
                    NavnFormStryke = doc.Forskrivning.LegemiddelVirkestoff.NavnFormStyrke;
                    Dosering = doc.Forskrivning.DosVeiledEnkel;
                }
                else if (doc.Forskrivning.Legemiddelpakning != null)
                {
                    Atc = doc.Forskrivning.Legemiddelpakning.Atc?.V;
                    NavnFormStryke = doc.Forskrivning.Legemiddelpakning.NavnFormStyrke;
                    Dosering = doc.Forskrivning.DosVeiledEnkel;
                }
                else if(doc.Forskrivning.Legemiddelblanding != null)
                {
                    // A blanding carries no ATC here, so Atc is set to null even if an earlier
                    // value existed.
                    Atc = null;
                    NavnFormStryke = doc.Forskrivning.Legemiddelblanding.Navn;
                    Dosering = doc.Forskrivning.DosVeiledEnkel;                    
                }
                else
                {
                    // IsEmpty is set when none of the four kinds is present, but the shared fields
                    // below are still filled from Forskrivning and eVib.
                    IsEmpty = true;
                }
                // The Select is an identity projection; the result is the names joined with ", ",
                // or an empty string when virkestoffs is null.
                Virkestoff = virkestoffs!=null ?  string.Join(", ", virkestoffs.Select(x => x)) : string.Empty;
                Bruksomrade = doc.Forskrivning.Bruksomrade;
                Bruk = CodingSystems.Legemiddelbruk.GetFirstLetter(doc.Forskrivning.Bruk);
                // Keeps the untyped XML of the entry. The Id property casts it back to read its
                // id.
                Enkeltoppforing = eVib.Untyped;
                // A supplied list wins even when it is empty. Only a null list falls back to one
                // question per Sporsmal element, each with SourceInfo left null.
                Questions = questionsWithSourceInfo ?? eVib.Sporsmal.Select(s => new QuestionWithSourceInfo { Question = s.Untyped }).ToList();
            }
            else
            {
                // With no document or no Forskrivning, the item is empty and eVib and the other
                // arguments are not read at all.
                IsEmpty = true;
            }
        }
        [DataMember]
        public Guid? VibItemId { get; set; }

        [DataMember]
        public Guid? HistoryGroupId { get; set; }

        [DataMember]
        public Guid? QuestionId { get; set; }

        [DataMember]
        public IList<QuestionWithSourceInfo> Questions { get; set; }

        [DataMember]
        public string Atc { get; set; }

        [DataMember]
        public string NavnFormStryke { get; set; }

        [DataMember]
        public string Dosering { get; set; }

        [DataMember]
        public string Virkestoff { get; set; }

        [DataMember]
        public string Bruksomrade { get; set; }

        [DataMember]
        public MultidoseVibItemOperations Operation { get; set; }

        [DataMember]
        public CodedString Status { get; set; }

        [DataMember]
        public bool ExecuteOperation { get; set; }

        [DataMember]
        public bool IsEmpty { get; set; }

        [DataMember]
        public string Bruk { get; set; }

        [DataMember]
        public System.Xml.Linq.XElement Enkeltoppforing { get; set; }

        [DataMember]
        public bool RequiresRenew { get; set; }

        [DataMember]
        public bool Processed { get; set; }

        [DataMember]
        public bool CanBeAnticoagulant { get; set; }

        [DataMember]
        public IList<SortedStrength> SortedStrength { get; set; }

        [DataMember]
        public bool IsRejected { get; set; }

        [DataMember]
        public bool HasConflictingReseptId { get; set; }

        [DataMember]
        public bool IsRejectedMultipleAk { get; set; }

        /// <summary>
        /// Not a DataMember, so each side recomputes it. It is true only when a status is set, that
        /// status is not the Question status, and the item is not stopped.
        /// </summary>
        public bool HasProposedStatus
        {
            get
            {
                return Status != null && Status != MultidoseProposedLibStatus.Question && !IsStopped;
            }
        }

        [DataMember]
        public Guid? LinkToVibItemId { get; set; }

        [DataMember]
        public bool ItemIsHeadWhenLinking { get; set; }

        /// <summary>
        /// Casts Enkeltoppforing to the typed entry on every read and returns its id. Returns null
        /// when no entry XML is held, which is the case for items built from a VibItem.
        /// </summary>
        public string Id
        {
            get
            {
                return Enkeltoppforing != null ? ((FM.Common.DataModel.M25.V2013_10_08.EnkeltoppforingLIB)Enkeltoppforing).Id : null;
            }
        }

        [DataMember]
        public bool ItemHasChanged { get; set; }

        [DataMember]
        public bool SeponatePrescription { get; set; }

        [DataMember]
        public bool ExpiredPrescription { get; set; }

        [DataMember]
        public bool IsDraft { get; set; }


        [DataMember]
        public bool IsStopped { get; set; }

        [DataMember]
        public bool ProposedToStop { get; set; }
    }
    /// <summary>
    /// Holds the head of the chain after linking together with recall and update details. The
    /// nullable ids are set independently of their matching flags.
    /// </summary>
    [DataContract]
    public class LinkOperationInfo
    {

        [DataMember]
        public VibItemInfoBase HeadOfChainAfterLinking { get; set; }

        [DataMember]
        public SamstemmingItem HeadOfChainSamstemmingItem { get; set; }

        [DataMember]
        public bool WasRecalled { get; set; }

        [DataMember]
        public string RecalledReseptId { get; set; }

        [DataMember]
        public string RecalledMatchReseptId { get; set; }

        [DataMember]
        public bool ExternalIdWasUpdated { get; set; }

        [DataMember]
        public Guid? UpdatedExternalId { get; set; }

        [DataMember]
        public Guid? UpdatedTreatmentId { get; set; }
    }

    /// <summary>
    /// Pairs raw message XML with its document id, timestamp, type and message id.
    /// </summary>
    [DataContract]
    public class M25Item
    {
        [DataMember]
        public Guid DocumentId { get; set; }

        [DataMember]
        public DateTime Timestamp { get; set; }

        [DataMember]
        public M25MessageType MessageType { get; set; }

        [DataMember]
        public System.Xml.Linq.XElement M25Message { get; set; }
        [DataMember]
        public string MessageId { get; set; }
    }

    /// <summary>
    /// Plain class with no data contract attributes, so it is not part of the serialized API
    /// surface.
    /// </summary>
    public class M251VibItem
    {
        /// <summary>
        /// The latest reseptstatus as known by DispA (e.g. Sendt, Forlenget, Avslått, Mottatt, Kansellert, Utløpt). See ResptStatus in WANS Dictionaries.
        /// </summary>
        public CodedString ReseptStatus { get; set; }

        /// <summary>
        /// The time the original prescription was created (e.g. an accumulated multidose prescription) 
        /// </summary>
        public DateTime PrescriptionCreateTime { get; set; }

        /// <summary>
        /// The type of the original prescription (e.g. Legemiddelliste, Multidose)
        /// </summary>
        public CodedString PrescriptionType { get; set; }

        /// <summary>
        /// The type of the multidoseprescription returned in the chain until there is a match in the post that is in the period 
        /// </summary>
        public CodedString MultidosePrescriptionType { get; set; }

        /// <summary>
        /// The date where the SRV1 state last was changed (e.g. from Idle to Active, WantsCancel etc)
        /// </summary>
        public DateTime StateChangeDate { get; set; }

        /// <summary>
        /// The date the prescription will expire. Derived from the ValidPeriod.End and ExpirationDate in the M1
        /// </summary>
        public DateTime Utloper { get; set; }

        /// <summary>
        /// If the resepts actioncode is "opprett" in SRV1 then this value is true
        /// </summary>
        public bool IsHeadOfHistoryChain { get; set; }

        public bool IsLocked { get; set; }

        public string RfId { get; set; }

        public Guid Id { get; set; }

        public CodedString CurrentState { get; set; }

        /// <summary>
        /// If this is true the ‘Legens navn’ is set as print-information. The pharmacy is not  allowed to remove or change this
        /// </summary>
        public bool RekvLegensNavn { get; set; }

        public CodedString MetodeEkspedering { get; set; }

        public Guid? NewReseptId { get; set; }

        public CodedString ItemSource { get; set; }

        /// <summary>
        /// True when either the multidose prescription type equals the paper type or FromPaperM8
        /// reports a paper item source. Either condition alone is enough.
        /// </summary>
        public bool IsPaperPrescription
        {
            get { return MultidosePrescriptionType == CodingSystems.PrescriptiontypeM25.Papirresept || CodingSystems.ItemSource.FromPaperM8(ItemSource); }
        }
    }

    /// <summary>
    /// Fields without DataMember do not travel over the wire under the data contract.
    /// </summary>
    [DataContract]
    public class MailBoxItem
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public bool Unread { get; set; }

        //Helper vars when caching mailbox items
        public Guid? PrescriptionId;
        /// <summary>
        /// Plain public fields with no DataMember attribute. The serializer skips them, so they
        /// only hold values within the process that fills them.
        /// </summary>
        public Guid? DocumentId;
        public Guid? NotificationToRevive;

        [DataMember]
        public Guid ReceiverId { get; set; }

        [DataMember]
        public string Sender { get; set; }

        [DataMember]
        public CodedString SubjectId { get; set; }

        [DataMember]
        public string SubjectText { get; set; }

        [DataMember]
        public DateTime Sent { get; set; }

        [DataMember]
        public Guid? PatientId { get; set; }

        [DataMember]
        public string PatientName { get; set; }

        [DataMember]
        public string PatientFnr { get; set; }

        /// <summary>
        /// Returns SubjectText whenever it is non-null, including an empty string. The DN of
        /// SubjectId is used only when the text is null.
        /// </summary>
        public string Subject
        {
            get { return (SubjectText ?? SubjectId.DN); }
        }

        [DataMember] //This field is not stored or correct, need for neo presentation
        public bool UserMaySetAsRead { get; set; }

        /// <summary>
        /// Tells that there is a warning attached to this message from SLV
        /// </summary>
        [DataMember]
        public SlvWarningInfo SlvWarningInfo { get; set; }

        /// <summary>
        /// If this mailbox item contains a notification it will map to the corresponding site
        /// </summary>
        [DataMember]
        public string NotificationUrl { get; set; }

        /// <summary>
        /// Time from which the message should be first displayed.
        /// </summary>
        [DataMember]
        public DateTime? NotVisibleBefore { get; set; }
    }

    /// <summary>
    /// Holds one review of a patient's medication, along with the next review date and the list of
    /// information sources used.
    /// </summary>
    [DataContract]
    public class MedicationReview
    {
        [DataMember]
        public Guid UserId { get; set; }

        [DataMember]
        public Guid PatientId { get; set; }

        [DataMember]
        public string Comment { get; set; }

        [DataMember]
        public DateTime ReviewDate { get; set; }

        [DataMember]
        public DateTime NextReviewDate { get; set; }

        [DataMember]
        public bool Tariff2Id { get; set; }

        [DataMember]
        public string M251Document { get; set; }

        [DataMember]
        public Guid DocumentId { get; set; }

        [DataMember]
        public IList<MedicationInfoSource> MedicationInfoSources { get; set; }
    }

    [DataContract]
    public class MedicationInfoSource
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string InformationSource { get; set; }
    }

    /// <summary>
    /// Order is carried as a plain int; nothing in this type sorts by it.
    /// </summary>
    [DataContract]
    public class MorphineEquivelantLink
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Url { get; set; }

        [DataMember]
        public int Order { get; set; }
    }


    /// <summary>
    /// Not a data contract. It holds the prescription document as raw XML behind a typed property.
    /// </summary>
    public class MultidoseResept
    {
        public string Id { get; set; }

        public CodedString Type { get; set; }

        public FM.Common.DataModel.M1.V2013_10_08.ReseptDokLegemiddel ReseptDokLegemiddel
        {
            // The getter converts the stored XElement to the typed document on each read and
            // returns null when nothing is stored.
            get { return reseptDokLegemiddel == null ? null : (FM.Common.DataModel.M1.V2013_10_08.ReseptDokLegemiddel)reseptDokLegemiddel; }
            // Stores only the untyped XML of the value; assigning null clears the field.
            set { reseptDokLegemiddel = value?.Untyped; }
        }
        private System.Xml.Linq.XElement reseptDokLegemiddel;

        public DateTime PrescriptionDate { get; set; }

        public Guid TreatmentId { get; set; }

        public IEnumerable<FM.Common.ClientServerApi.PrescriptionQuestion> Questions { get; set; }

        public DateTime? TreatmentStart { get; set; }
        public Prescriber Prescriber { get; set; }

        public InstitutedBy InstitutedBy { get; set; }

        public bool SetStatus { get; set; }

        public DateTime? ExpirationDate { get; set; }
    }
    /// <summary>
    /// The constructor starts all three lists empty. Deserialization skips constructors, so a list
    /// missing from the payload arrives as null.
    /// </summary>
    [DataContract]
    public class MultidoseComparerItem
    {
        public MultidoseComparerItem()
        {
            Resepts = new List<MultidoseVibItem>();
            Cave = new List<MultidoseCave>();
            Rolle = new List<FM.Common.DataModel.M25.V2013_10_08.Rolle>();
        }

        [DataMember]
        public List<MultidoseVibItem> Resepts { get; set; }

        [DataMember]
        public List<MultidoseCave> Cave { get; set; }

        [DataMember]
        public List<FM.Common.DataModel.M25.V2013_10_08.Rolle> Rolle { get; set; }

        [DataMember]
        public string FastLegeHprId { get; set; }

        [DataMember]
        public string FastLegeFullName { get; set; }
    }

    /// <summary>
    /// Every accessor below except ReseptSendDate reads LocalItem without a null check, so
    /// LocalItem must be set before they are used.
    /// </summary>
    [DataContract]
    public class MultidoseVibItem : ISortableLibItemInfo
    {
        [DataMember]
        public LibUpdateItem LocalItem { get; set; }

        [DataMember]
        public LibUpdateItem RemoteItem { get; set; }

        /// <summary>
        /// Maps a missing local id to Guid.Empty.
        /// </summary>
        public Guid VibItemId { get => LocalItem.VibItemId.GetValueOrDefault(Guid.Empty); }

        /// <summary>
        /// Uses the local ATC unless it is null or whitespace, and only then falls back to the
        /// remote one. For example, local "" and remote "N02" yield "N02".
        /// </summary>
        public string AtcCode { get => string.IsNullOrWhiteSpace(LocalItem.Atc) ? RemoteItem.Atc : LocalItem.Atc; }

        public string Bruk { get => LocalItem.Bruk; }

        /// <summary>
        /// Creates a new comparer on every read, wrapping the local item's strength list.
        /// </summary>
        public IStrengthAndOrderComparer SortedStrengthSorting { get => new StrengthAndOrderComparer { ActiveIngredients = LocalItem.SortedStrength }; }

        public string NavnFormStyrke { get => LocalItem.NavnFormStryke; }

        /// <summary>
        /// Has no DataMember attribute while the class is a data contract, so this value is not
        /// serialized.
        /// </summary>
        public DateTime? ReseptSendDate { get; set; }
    }

    /// <summary>
    /// Pairs local and remote cave entries in the same way MultidoseVibItem pairs medication items.
    /// </summary>
    public class MultidoseCave
    {
        [DataMember]
        public CaveUpdateItem LocalItem { get; set; }

        [DataMember]
        public CaveUpdateItem RemoteItem { get; set; }
    }


}
