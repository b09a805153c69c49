using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using FM.Common.DataModel.EpjApi;
using FM.Common.Framework;
using FM.Common.Utilities;
using VALMEBEX.Common.DataModel;

namespace FM.Common.DataModel
{
    /// <summary>
    /// One CAVE entry of a patient (a reaction to a medicine, a substance, an ATC group or an
    /// excipient). Every change is stored as a new entry in the same chain (CaveGroupId); the head
    /// of the chain is the current one.
    /// </summary>
    [DataContract]
    public class CaveInfo
    {
        public CaveInfo()
        {
            Details = new List<string>();
        }

        /// <summary>
        /// A CAVE entry handed in by the EPJ (through the EPJ API). The EPJ's CAVE id names a
        /// chain of this patient's CAVE when it matches one; otherwise the entry starts a chain of
        /// its own. The patient may be null (then every entry starts a chain).
        /// </summary>
        public CaveInfo(CAVE cave, PatientItem patient, IClock clock)
            : this()
        {
            CaveId = SequentialGuid.NewGuid();
            var existingChain = patient?.CaveInfo?.FirstOrDefault(x => x.CaveGroupId.ToString() == cave.CAVEId);
            CaveGroupId = existingChain?.CaveGroupId ?? CaveId;
            IsHeadOfCaveChain = true;

            InactiveSubstanceReaction = cave.HjelpestoffReaksjon ?? false;
            Description = cave.GrunnlagForCAVE;
            RegistrationDate = cave.RegisteringsDato;
            Signature = cave.Signatur;
            IsActive = !(cave.Innaktiv ?? false);

            if (cave.LegemiddelMerkevare != null)
            {
                BrandNameId = cave.LegemiddelMerkevare.LegemiddelId;
                BrandName = cave.LegemiddelMerkevare.LegemiddelNavn;
                BrandNameAtc = cave.LegemiddelMerkevare.ATCKode;
            }

            ActiveSubstanceId = cave.Virkestoff?.VirkestoffId;
            ATC = cave.ATC?.ATCKode;
            Name = cave.LegemiddelMerkevare?.LegemiddelNavn ?? cave.Virkestoff?.VirkestoffNavn ?? cave.ATC?.ATCKode?.DN;

            Reaksjon = cave.Reaksjon;
            Kilde = cave.Kilde;
            Seriousness = cave.Alvorlighetsgrad;
            Likelihood = CodingSystems.CaveLikelihood.FromCaveSannsynlighet(cave.Sannsynlighet?.V);
            Disproved = cave.Avkreftet ?? false;

            FirstDiscoveredCode = CaveFirstDiscoveredCodeConverter.FromEpjApiOppdaget(cave.Oppdaget);
            FirstDiscoveredAge = FirstDiscoveredCode == CaveFirstDiscoveredCode.Age ? cave.Oppdaget.Alder : null;
            FirstDiscoveredDate = FirstDiscoveredCode == CaveFirstDiscoveredCode.Date ? cave.Oppdaget.Dato : null;

            UpdatedTimestamp = clock.Now;
        }

        [DataMember]
        public Guid CaveId { get; set; }

        /// <summary>
        /// All versions of the same CAVE share this id.
        /// </summary>
        [DataMember]
        public Guid CaveGroupId { get; set; }

        [DataMember]
        public bool IsHeadOfCaveChain { get; set; }

        /// <summary>
        /// The name shown: of the brand, the substance or the ATC group.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// The name of the medicine the CAVE was registered from, when it was registered from one
        /// (e.g. a medicinal product's active substance).
        /// </summary>
        [DataMember]
        public string AbstractMedicationName { get; set; }

        [DataMember]
        public CodedValue ATC { get; set; }

        /// <summary>
        /// True when an ATC code is given that the ATC register does not know (it has no name).
        /// </summary>
        public bool UnknownAtcCode => ATC != null && string.IsNullOrWhiteSpace(ATC.DN);

        [DataMember]
        public string BrandNameId { get; set; }

        [DataMember]
        public string BrandName { get; set; }

        [DataMember]
        public CodedValue BrandNameAtc { get; set; }

        [DataMember]
        public string ActiveSubstanceId { get; set; }

        /// <summary>
        /// The reaction is to an excipient (an inactive substance) of the brand.
        /// </summary>
        [DataMember]
        public bool InactiveSubstanceReaction { get; set; }

        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// The substances of the brand, one line each.
        /// </summary>
        [DataMember]
        public IList<string> Details { get; set; }

        [DataMember]
        public CodedValue Reaksjon { get; set; }

        [DataMember]
        public CodedValue Kilde { get; set; }

        [DataMember]
        public CodedString Seriousness { get; set; }

        [DataMember]
        public CodedString Likelihood { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public string DeactivatedBy { get; set; }

        [DataMember]
        public bool Disproved { get; set; }

        [DataMember]
        public string DisprovedComment { get; set; }

        [DataMember]
        public CaveFirstDiscoveredCode FirstDiscoveredCode { get; set; }

        [DataMember]
        public int? FirstDiscoveredAge { get; set; }

        [DataMember]
        public DateTime? FirstDiscoveredDate { get; set; }

        [DataMember]
        public DateTime RegistrationDate { get; set; }

        [DataMember]
        public User RegisteredBy { get; set; }

        [DataMember]
        public DateTime UpdatedTimestamp { get; set; }

        [DataMember]
        public User UpdatedBy { get; set; }

        /// <summary>
        /// The name of who signed the entry (for entries from a received message: its sender).
        /// </summary>
        [DataMember]
        public string Signature { get; set; }

        [DataMember]
        public string SignerHprId { get; set; }

        [DataMember]
        public string SignerOrganization { get; set; }

        [DataMember]
        public CodedString SignerRole { get; set; }

        [DataMember]
        public bool? IsDiscarded { get; set; }

        [DataMember]
        public bool? IsDeleted { get; set; }

        [DataMember]
        public CodedString DeletedForReason { get; set; }

        [DataMember]
        public Guid? DeletedByUserId { get; set; }

        /// <summary>
        /// The treatments for which a warning of this CAVE was marked as handled.
        /// </summary>
        [DataMember]
        public IList<HandledCave> HandledTreatments { get; set; }

        /// <summary>
        /// True for an active entry that lacks a value the patient's medication list (M25) needs:
        /// reaction, source, seriousness or likelihood.
        /// </summary>
        public bool MissingValuesAndActive()
        {
            return IsActive && (Reaksjon == null || Kilde == null || Seriousness == null || Likelihood == null);
        }

        /// <summary>
        /// A copy to edit: the details list is copied, the coded values and users are shared.
        /// </summary>
        public CaveInfo Clone()
        {
            var clone = (CaveInfo)MemberwiseClone();
            clone.Details = Details == null ? new List<string>() : new List<string>(Details);
            return clone;
        }

        /// <summary>
        /// True when the other entry says the same about the patient: the same reaction, source,
        /// seriousness, likelihood, description, excipient flag, disproval and first discovery.
        /// With includeStandardCode the brand, substance and ATC codes must match too (otherwise the
        /// names); with includeActiveFlag also whether the entry is active.
        /// </summary>
        public bool CompareCave(CaveInfo other, bool includeStandardCode, bool includeActiveFlag)
        {
            if (other == null)
            {
                return false;
            }

            if (includeStandardCode)
            {
                if (BrandNameId != other.BrandNameId || ActiveSubstanceId != other.ActiveSubstanceId || ATC?.V != other.ATC?.V)
                {
                    return false;
                }
            }
            else if (Name != other.Name)
            {
                return false;
            }

            if (includeActiveFlag && IsActive != other.IsActive)
            {
                return false;
            }

            return InactiveSubstanceReaction == other.InactiveSubstanceReaction &&
                   (Description ?? string.Empty) == (other.Description ?? string.Empty) &&
                   Reaksjon?.V == other.Reaksjon?.V &&
                   Kilde?.V == other.Kilde?.V &&
                   Seriousness?.V == other.Seriousness?.V &&
                   Likelihood?.V == other.Likelihood?.V &&
                   Disproved == other.Disproved &&
                   FirstDiscoveredCode == other.FirstDiscoveredCode &&
                   FirstDiscoveredAge == other.FirstDiscoveredAge &&
                   FirstDiscoveredDate == other.FirstDiscoveredDate;
        }
    }
}
