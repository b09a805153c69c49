namespace FM.Client.Model
{
    /// <summary>
    /// The client's medication interaction service (MedicationInteractionService); it adds no
    /// members to the model service base.
    /// </summary>
    public interface IMedicationInteractionService
    {
    }
}
