/*
 * Result of a processing step: changes made, nothing to change, or an error.
 */
namespace FM.Core.Businesslogic.OrganizationHierarchyUpdates
{
    public enum OrfuProcessingResult
    {
        Updated,
        NothingToUpdate,
        Error
    }
}
