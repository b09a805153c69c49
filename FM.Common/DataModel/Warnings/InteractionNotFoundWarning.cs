/*
 * Wraps an InteractionWarning as a serializable warning that offers a fixed set of user actions
 * and builds display text from localized strings. The parameterless constructor fills
 * AllowedActions, and the copying constructor chains to it before copying the interaction's
 * fields. The implicit conversion goes through the copying constructor. Description and
 * FestInteractionDescription have no DataMember attribute, so they are worked out from the current
 * properties on each read and never serialized.
 */
using System.Runtime.Serialization;
using FM.Common.Framework.I18N;

namespace FM.Common.DataModel.Warnings
{
    [DataContract]
    public sealed class InteractionNotFoundWarning : InteractionWarningBase
    {
        public InteractionNotFoundWarning()
        {
            // Eight actions are allowed, and the copying constructor gets the same set because it
            // runs this constructor first.
            AllowedActions.Add(Actions.Renew);
            AllowedActions.Add(Actions.RenewWithChange);
            AllowedActions.Add(Actions.Update);
            AllowedActions.Add(Actions.UpdateWithChange);
            AllowedActions.Add(Actions.Import);
            AllowedActions.Add(Actions.ImportWithChange);
            AllowedActions.Add(Actions.StopPrescription);
            AllowedActions.Add(Actions.Cancel);

        }
        /// <summary>
        /// Throws if TreatmentA or TreatmentB is null, since both are cloned.
        /// </summary>
        public InteractionNotFoundWarning(InteractionWarning interaction)
            : this()
        {
            Id = interaction.Id;
            MedicationA = interaction.MedicationA;
            // Only the two treatments are cloned, so edits to them stay apart from the source;
            // every other field is assigned as it stands.
            TreatmentA = interaction.TreatmentA.Clone();
            MedicationB = interaction.MedicationB;
            TreatmentB = interaction.TreatmentB.Clone();
            IsMarkedAsHandled = interaction.IsMarkedAsHandled;
            AdditionalInformation = interaction.AdditionalInformation;
            HandledTimeStamp = interaction.HandledTimeStamp;
            HandledByPractitioner = interaction.HandledByPractitioner;
            HandledByOrganization = interaction.HandledByOrganization;
            MedicationAGroupName = interaction.MedicationAGroupName;
            MedicationBGroupName = interaction.MedicationBGroupName;
            FestInteractionId = interaction.FestInteractionId;
        }

        private static readonly I18NProperties i18N = I18NProperties.Instance;

        [DataMember]
        public string MedicationBGroupName { get; set; }

        [DataMember]
        public string MedicationAGroupName { get; set; }

        public string Description
        {
            get
            {
                // A blank name is shown as unknown medication so the description always has both
                // sides.
                var medicationA = string.IsNullOrWhiteSpace(MedicationA) ? i18N.WarningsUnknownMedication : MedicationA;
                var medicationB = string.IsNullOrWhiteSpace(MedicationB) ? i18N.WarningsUnknownMedication : MedicationB;
                // For example, MedicationA "X" with a blank MedicationB gives "X", then the
                // localized "and", then the localized unknown-medication text, separated by single
                // spaces.
                return string.Format("{0} {1} {2}", medicationA, i18N.UiAnd, medicationB);
            }
        }

        public string FestInteractionDescription
        {
            get { return string.Format("({0}: {1})", i18N.WarningsFestIdCaption, FestInteractionId); }
        }

        /// <summary>
        /// Null maps to null; any other value makes a new copy, so changes to it do not reach the
        /// source warning.
        /// </summary>
        public static implicit operator InteractionNotFoundWarning(InteractionWarning warning)
        {
            return warning == null ? null : new InteractionNotFoundWarning(warning);
        }
    }
}
