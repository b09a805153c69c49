/*
 * Composition section names; member order sets their integer values from zero.
 */
namespace SFM.Fhir.Model.ValueSets
{
    public enum CompositionSectionNames
    {
        PllInfo,
        Medication,
        OtherPrescriptions,
        Allergies,
        Dispense,
        GeneralDispense
    }
}
