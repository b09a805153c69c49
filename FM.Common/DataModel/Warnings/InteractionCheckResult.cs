/*
 * Serializable result types for interaction checks, and the medication description they work from.
 * InteractionInformation ties a warning to the item ids it concerns. InteractionCheckResult holds
 * one item's flags for each colour and the names it interacts with. ProtocolWarnings wraps such a
 * result for each item, and ProtocolWarningCheckResult groups those under one protocol id.
 * InteractionMedication describes one medication, with a Hash derived from its ATC code or its
 * active ingredients.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
    [DataContract]
    public class InteractionInformation
    {
        [DataMember]
        public IList<Guid> ItemIds { get; private set; }

        [DataMember]
        public InteractionWarningBase InteractionWarning { get; private set; }

        /// <summary>
        /// One-item form: the list holds just itemId, and a null warning throws
        /// ArgumentNullException.
        /// </summary>
        public InteractionInformation(Guid itemId, InteractionsUnknownWarning warning)
        {
            if (warning == null)
            {
                throw new ArgumentNullException("warning");
            }
            ItemIds = new List<Guid> { itemId };
            InteractionWarning = warning;
        }

        /// <summary>
        /// Pair form: both ids are stored in the order given, together with the warning for the
        /// pair.
        /// </summary>
        public InteractionInformation(Guid item1Id, Guid item2Id, InteractionWarning warning)
        {
            ItemIds = new List<Guid> { item1Id, item2Id };
            InteractionWarning = warning;
        }
    }

    [DataContract]
    public class InteractionCheckResult
    {
        [DataMember]
        public Guid VibItemId { get; private set; }

        [DataMember]
        public string PrescriptionId { get; private set; }

        [DataMember]
        public bool HasRedInteraction { get; set; }

        [DataMember]
        public List<string> InteractsRedAgainst { get; private set; }

        [DataMember]
        public bool HasOrangeInteraction { get; set; }

        [DataMember]
        public List<string> InteractsOrangeAgainst { get; private set; }

        [DataMember]
        public bool HasGreenInteraction { get; set; }

        [DataMember]
        public List<string> InteractsGreenAgainst { get; private set; }

        [DataMember]
        public bool InteractionsUnknown { get; set; }

        [DataMember]
		public bool InteractionsUnknownPreparationItems { get; set; }

        [DataMember]
        public bool HasDoubleMedicationWarning { get; set; }

        [DataMember]
        public int? AtcLevelForDoubleMedicationTooltip { get; set; }

        /// <summary>The severity the check found for this medication's interactions, if any.</summary>
        [DataMember]
        public InteractionWarning.InteractionSeverity? Severity { get; set; }

        /// <summary>False once an interaction of another severity than Severity is found.</summary>
        [DataMember]
        public bool SeverityMatches { get; set; }

        /// <summary>True when one of the medication's interactions is marked as handled.</summary>
        [DataMember]
        public bool HasMarkedAsHandled { get; set; }

        /// <summary>
        /// The three lists start empty so names can be appended without null checks, and
        /// SeverityMatches starts true so a result with no interactions counts as matching.
        /// </summary>
        public InteractionCheckResult(Guid vibItemId, string prescriptionId)
        {
            VibItemId = vibItemId;
            PrescriptionId = prescriptionId;
            SeverityMatches = true;
            InteractsRedAgainst = new List<string>();
            InteractsOrangeAgainst = new List<string>();
            InteractsGreenAgainst = new List<string>();
        }
    }

    [DataContract]
    public class ProtocolWarnings
    {
        /// <summary>
        /// Item-only form; InteractionCheck stays null until it is assigned.
        /// </summary>
        public ProtocolWarnings(Guid vibItemId)
        {
            VibItemId = vibItemId;
        }

        /// <summary>
        /// Takes its item id from the check result, which therefore must not be null.
        /// </summary>
        public ProtocolWarnings(InteractionCheckResult interactionCheck)
        {
            VibItemId = interactionCheck.VibItemId;
            InteractionCheck = interactionCheck;
        }

        [DataMember]
        public Guid VibItemId { get; private set; }

        [DataMember]
        public InteractionCheckResult InteractionCheck { get; set; }

        [DataMember]
        public bool HasSlvWarning { get; set; }
    }

    [DataContract]
    public class ProtocolWarningCheckResult
    {
        /// <summary>
        /// Keeps the given list itself, so later changes to that list show through CheckResults.
        /// </summary>
        public ProtocolWarningCheckResult(Guid protocolId, IList<ProtocolWarnings> warnings)
        {
            ProtocolId = protocolId;
            CheckResults = warnings;
        }

        [DataMember]
        public Guid ProtocolId { get; private set; }

        [DataMember]
        public IList<ProtocolWarnings> CheckResults { get; private set; }
    }

    [DataContract]
    public class InteractionMedication
    {
        [DataMember]
        public InteractionMedicationType MedicationType { get; private set; }

        [DataMember]
        public Guid InternalId { get; set; }

        [DataMember]
        public string MedicationId { get; set; }

        [DataMember]
        public Guid VibItemId { get; private set; }

        [DataMember]
        public string PrescriptionId { get; private set; }

        [DataMember]
        public string MedicationName { get; private set; }

        [DataMember]
        public string AtcCode { get; private set; }

        [DataMember]
        public IList<string> ActiveIngredients { get; private set; }

        [DataMember]
        public Guid? TreatmentId { get; private set; }

        /// <summary>
        /// Computed on every read and not serialized, having no DataMember. A non-blank ATC code
        /// takes precedence; otherwise the active ingredients are sorted and joined with ';' before
        /// hashing, so ["b","a"] and ["a","b"] both hash "a;b". With neither, the result is an
        /// empty string. The null check still matters for instances deserialized without running
        /// the constructor.
        /// </summary>
        public string Hash
        {
            get
            {
                if (string.IsNullOrWhiteSpace(AtcCode))
                {
                    if (ActiveIngredients != null && ActiveIngredients.Any())
                    {
                        return FM.Common.Framework.HashHelper.CalculateSha256Hash(string.Join(";", ActiveIngredients.OrderBy(x=>x)));
                    }
                    return string.Empty;
                }
                return FM.Common.Framework.HashHelper.CalculateSha256Hash(AtcCode);
            }
        }

        /// <summary>
        /// Each instance gets a fresh sequential InternalId. A treatmentId of Guid.Empty is stored
        /// as null, so "no treatment" has a single form. activeIngredients is copied into a new
        /// list, with null becoming an empty list.
        /// </summary>
        public InteractionMedication(InteractionMedicationType medicationType, string medicationId, Guid vibItemId, Guid? treatmentId, string prescriptionId, string medicationName, string atcCode, IEnumerable<string> activeIngredients)
        {
            InternalId = FM.Common.Utilities.SequentialGuid.NewGuid();
            MedicationType = medicationType;
            MedicationId = medicationId;
            VibItemId = vibItemId;
            TreatmentId = treatmentId == Guid.Empty ? (Guid?) null : treatmentId;
            PrescriptionId = prescriptionId;
            MedicationName = medicationName;
            AtcCode = atcCode;
            ActiveIngredients = activeIngredients != null ? activeIngredients.ToList() : new List<string>();
        }

        [DataContract]
        public enum InteractionMedicationType
        {
            [EnumMember]
            LegemiddelMerkevare,
            [EnumMember]
            LegemiddelPakning,
            [EnumMember]
            LegemiddelVirkestoff,
            [EnumMember]
            FreeTextMedication,
            [EnumMember]
            Preparation,
            [EnumMember]
            Linkplate,
            [EnumMember]
            Recipe,
            [EnumMember]
            Medication,
            [EnumMember]
            FreeText
        }
    }
}
