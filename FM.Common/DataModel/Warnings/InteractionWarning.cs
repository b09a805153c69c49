/*
 * Carries one interaction found between medication A and medication B, serialized through its data
 * contract with clinical texts, severity, source references and handling state. The constructor
 * opens every prescribing action on the warning. Severity drives the three colour properties, and
 * HideWarning combines them with the user's pop-up setting to decide whether the warning is shown.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
    [DataContract]
    public class InteractionWarning : InteractionWarningBase
    {
        /// <summary>
        /// Every action is allowed, because the interaction may be addressed by any prescribing
        /// choice.
        /// </summary>
        public InteractionWarning()
        {
            // AllowedActions comes from a base type, and base constructors run first, so these
            // eight actions are added after whatever those constructors set up.
            AllowedActions.Add(Actions.Renew);
            AllowedActions.Add(Actions.RenewWithChange);
            AllowedActions.Add(Actions.Update);
            AllowedActions.Add(Actions.UpdateWithChange);
            AllowedActions.Add(Actions.Import);
            AllowedActions.Add(Actions.ImportWithChange);
            AllowedActions.Add(Actions.StopPrescription);
            AllowedActions.Add(Actions.Cancel);
        }
        
        [DataContract]
        public class InteractionReference
        {
            [DataMember]
            public string Source { get; set; }

            [DataMember]
            public string Url { get; set; }
        }

        /// <summary>
        /// Members are serialized by name, so renaming or removing one changes what the other side
        /// of the contract reads.
        /// </summary>
        [DataContract]
        public enum InteractionSeverity
        {
            [EnumMember]
            Avoid,
            [EnumMember]
            TakePrecaution,
            [EnumMember]
            NoActionRequired,
            [EnumMember]
            A_VELG,
            [EnumMember]
            B_KONTROLLER,
            [EnumMember]
            C_UNNGA,
            [EnumMember]
            Severe,
            [EnumMember]
            InsufficientData,
            [EnumMember]
            Control,
            [EnumMember]
            Major,
            [EnumMember]
            Medium,
            [EnumMember]
            Minor,
            [EnumMember]
            Within,
            [EnumMember]
            Between,
            [EnumMember]
            Any,
            [EnumMember]
            Green,
            [EnumMember]
            Orange,
            [EnumMember]
            Red,
            [EnumMember]
            Mild,
            [EnumMember]
            Moderate
        }

        [DataMember]
        public string MedicationAGroupName { get; set; }

        [DataMember]
        public Guid? MedicationATreatmentId { get; set; }

        [DataMember]
        public string MedicationBGroupName { get; set; }

        [DataMember]
        public Guid? MedicationBTreatmentId { get; set; }

        [DataMember]
        public string ClinicalConsequences { get; set; }

        [DataMember]
        public string SituationCriteria { get; set; }

        [DataMember]
        public string InteractionMechanism { get; set; }

        [DataMember]
        public string HandlingOptions { get; set; }

        /// <summary>
        /// When left unset, Severity is Avoid, the member with value 0, so a new warning counts as
        /// red and is shown under every pop-up setting except None.
        /// </summary>
        [DataMember]
        public InteractionSeverity Severity { get; set; }

        [DataMember]
        public string SourceType { get; set; }

        /// <summary>
        /// Not initialized here, so it stays null unless a caller or the deserializer sets it.
        /// </summary>
        [DataMember]
        public IList<InteractionReference> InteractionReferences { get; set; }

        [DataMember]
        public bool IsTreatmentMarkedAsHandled { get; set; }

        [DataMember]
        public string HandledBy { get; set; }

        /// <summary>
        /// Only Avoid maps to red, only TakePrecaution to orange and only NoActionRequired to
        /// green; every other member, including Red, Orange and Green, answers false to all three.
        /// </summary>
        public bool RedInteration
        {
            get { return (Severity == InteractionSeverity.Avoid); }
        }

        public bool OrangeInteration
        {
            get { return (Severity == InteractionSeverity.TakePrecaution); }
        }

        public bool GreenInteration
        {
            get { return (Severity == InteractionSeverity.NoActionRequired); }
        }

        /// <summary>
        /// Hides the warning when pop-ups are off, or when the warning's severity is below the
        /// configured level. For example, with the Red setting only Avoid warnings are shown.
        /// </summary>
        public bool HideWarning(InteractionPopups interactionPopupsToShow)
        {
            // Example: with RedAndOrange and Severity Major, the warning is neither red nor
            // orange, so it is hidden. A setting other than None, RedAndOrange or Red never hides
            // the warning.
            return interactionPopupsToShow == InteractionPopups.None ||
                (interactionPopupsToShow == InteractionPopups.RedAndOrange && !(RedInteration || OrangeInteration)) ||
                (interactionPopupsToShow == InteractionPopups.Red && !RedInteration);
        }
    }
}
