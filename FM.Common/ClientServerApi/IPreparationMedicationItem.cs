/*
 * Declares a medication item that adds a settable string Id and Type to IPreparationItem.
 */
namespace FM.Common.ClientServerApi
{
    /// <summary>
    /// Generisk legemiddelsdatatype
    /// </summary>
    public interface IPreparationMedicationItem : IPreparationItem
    {
        string Id { get; set; }
        string Type { get; set; }
    }
}
