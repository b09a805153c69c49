/*
 * Produces a new warning object of the same concrete kind as the source, optionally merged with a
 * handled-interaction record. Three kinds are recognised, tested in order: not-found, interaction
 * and double-medication; anything else yields null. Within each branch, descriptive fields such as
 * medications, treatments and group names take the source value and fall back to the handled
 * record. Handling state, such as the marked flag, timestamp, practitioner, organization,
 * additional information and history, prefers the handled record and falls back to the source. The
 * copy's Id comes only from the handled record.
 */
namespace FM.Common.DataModel.Warnings
{
    public static class WarningExtensions
    {
        /// <summary>
        /// With no handled record, every ?. access yields null, so each field falls back to the
        /// source, Id is null and FromPll is false. Example: a source MedicationA of "X" with a
        /// handled MedicationA of "Y" gives "X", but a handled IsMarkedAsHandled of true overrides
        /// a source value of false.
        /// </summary>
        public static InteractionWarningBase CopyWithMerge(this InteractionWarningBase source, HandledInteractionWarning pllHandledWarning = null)
        {
            // Stays null unless one of the type branches below assigns it.
            InteractionWarningBase newWarning = null;

            // Branch order decides the copy's type: a source matching more than one of these tests
            // is copied as the first match.
            if (source is InteractionNotFoundWarning)
            {
                var pllWarning = source as InteractionNotFoundWarning;
                // FromPll never reads the source, so it is true only when the handled record says
                // so. In this branch FestInteractionId prefers the handled record.
                newWarning = new InteractionNotFoundWarning()
                {
                    Id = pllHandledWarning?.HandledInteractionId,
                    MedicationA = pllWarning.MedicationA ?? pllHandledWarning?.MedicationA,
                    TreatmentA = pllWarning.TreatmentA ?? pllHandledWarning?.TreatmentA,
                    MedicationB = pllWarning.MedicationB ?? pllHandledWarning?.MedicationB,
                    TreatmentB = pllWarning.TreatmentB ?? pllHandledWarning?.TreatmentB,
                    IsMarkedAsHandled = pllHandledWarning?.IsMarkedAsHandled ?? pllWarning.IsMarkedAsHandled,
                    FromPll = pllHandledWarning?.FromPll ?? false,
                    AdditionalInformation = pllHandledWarning?.AdditionalInformation ?? pllWarning.AdditionalInformation,
                    HandledTimeStamp = pllHandledWarning?.HandledTimeStamp ?? pllWarning.HandledTimeStamp,
                    HandledByPractitioner = pllHandledWarning?.HandledByPractitioner ?? pllWarning.HandledByPractitioner,
                    HandledByOrganization = pllHandledWarning?.HandledByOrganization ?? pllWarning.HandledByOrganization,
                    MedicationAGroupName = pllWarning.MedicationAGroupName ?? pllHandledWarning?.MedicationAGroupName,
                    MedicationBGroupName = pllWarning.MedicationBGroupName ?? pllHandledWarning?.MedicationBGroupName,
                    FestInteractionId = pllHandledWarning?.FestInteractionId ?? pllWarning.FestInteractionId,
                    HasHistory = pllHandledWarning?.HasHistory ?? pllWarning.HasHistory
                };
            }
            else if (source is InteractionWarning)
            {
                var pllWarning = source as InteractionWarning;
                // Besides the shared fields, Severity and IsTreatmentMarkedAsHandled are taken
                // from the source alone. FestInteractionId prefers the source here, the reverse of
                // the not-found branch.
                newWarning = new InteractionWarning()
                {
                    Id = pllHandledWarning?.HandledInteractionId,
                    MedicationA = pllWarning.MedicationA ?? pllHandledWarning?.MedicationA,
                    TreatmentA = pllWarning.TreatmentA ?? pllHandledWarning?.TreatmentA,
                    MedicationB = pllWarning.MedicationB ?? pllHandledWarning?.MedicationB,
                    TreatmentB = pllWarning.TreatmentB ?? pllHandledWarning?.TreatmentB,
                    IsMarkedAsHandled = pllHandledWarning?.IsMarkedAsHandled ?? pllWarning.IsMarkedAsHandled,
                    FromPll = pllHandledWarning?.FromPll ?? false,
                    AdditionalInformation = pllHandledWarning?.AdditionalInformation ?? pllWarning.AdditionalInformation,
                    HandledTimeStamp = pllHandledWarning?.HandledTimeStamp ?? pllWarning.HandledTimeStamp,
                    HandledByPractitioner = pllHandledWarning?.HandledByPractitioner ?? pllWarning.HandledByPractitioner,
                    HandledByOrganization = pllHandledWarning?.HandledByOrganization ?? pllWarning.HandledByOrganization,
                    MedicationAGroupName = pllWarning.MedicationAGroupName ?? pllHandledWarning?.MedicationAGroupName,
                    MedicationBGroupName = pllWarning.MedicationBGroupName ?? pllHandledWarning?.MedicationBGroupName,
                    ClinicalConsequences = pllWarning.ClinicalConsequences ?? pllHandledWarning?.ClinicalConsequences,
                    SituationCriteria = pllWarning.SituationCriteria ?? pllHandledWarning?.SituationCriteria,
                    InteractionMechanism = pllWarning.InteractionMechanism ?? pllHandledWarning?.InteractionMechanism,
                    HandlingOptions = pllWarning.HandlingOptions ?? pllHandledWarning?.HandlingOptions,
                    Severity = pllWarning.Severity,
                    SourceType = pllWarning.SourceType ?? pllHandledWarning?.SourceType,
                    IsTreatmentMarkedAsHandled = pllWarning.IsTreatmentMarkedAsHandled,
                    FestInteractionId = pllWarning.FestInteractionId ?? pllHandledWarning?.FestInteractionId,
                    IsExternal = pllHandledWarning?.IsExternal ?? pllWarning.IsExternal,
                    HasHistory = pllHandledWarning?.HasHistory ?? pllWarning.HasHistory,
                };
                
                // References are rebuilt item by item into a new list, so the copy shares neither
                // the list nor its items with the source, and only Source and Url are carried
                // over. When the source has no list, the copy keeps whatever value its constructor
                // sets.
                if (pllWarning.InteractionReferences != null)
                {
                    (newWarning as InteractionWarning).InteractionReferences = new System.Collections.Generic.List<InteractionWarning.InteractionReference>();
                    foreach (var reference in pllWarning.InteractionReferences)
                    {
                        (newWarning as InteractionWarning).InteractionReferences.Add(new InteractionWarning.InteractionReference()
                        {
                            Source = reference.Source,
                            Url = reference.Url
                        });
                    }
                }
            }
            else if (source is DoubleMedicationWarning)
            {
                var pllWarning = source as DoubleMedicationWarning;
                // This kind has no group names or FestInteractionId. Only the shared medication,
                // treatment and handling fields plus IsExternal are merged.
                newWarning = new DoubleMedicationWarning()
                {
                    Id = pllHandledWarning?.HandledInteractionId,
                    MedicationA = pllWarning.MedicationA ?? pllHandledWarning?.MedicationA,
                    TreatmentA = pllWarning.TreatmentA ?? pllHandledWarning?.TreatmentA,
                    MedicationB = pllWarning.MedicationB ?? pllHandledWarning?.MedicationB,
                    TreatmentB = pllWarning.TreatmentB ?? pllHandledWarning?.TreatmentB,
                    IsMarkedAsHandled = pllHandledWarning?.IsMarkedAsHandled ?? pllWarning.IsMarkedAsHandled,
                    FromPll = pllHandledWarning?.FromPll ?? false,
                    AdditionalInformation = pllHandledWarning?.AdditionalInformation ?? pllWarning.AdditionalInformation,
                    HandledTimeStamp = pllHandledWarning?.HandledTimeStamp ?? pllWarning.HandledTimeStamp,
                    HandledByPractitioner = pllHandledWarning?.HandledByPractitioner ?? pllWarning.HandledByPractitioner,
                    HandledByOrganization = pllHandledWarning?.HandledByOrganization ?? pllWarning.HandledByOrganization,
                    IsExternal = pllHandledWarning?.IsExternal ?? pllWarning.IsExternal,
                    HasHistory = pllHandledWarning?.HasHistory ?? pllWarning.HasHistory
                };
            }

            // The result is null when the source is null or matches none of the three types, and
            // that null is passed back to the caller.
            return newWarning;
        }
    }
}
