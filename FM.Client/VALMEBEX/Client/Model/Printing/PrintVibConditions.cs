/*
 * Declares a three-member enum, implicitly numbered 0, 1 and 2.
 */
namespace VALMEBEX.Client.Model.Printing
{
    public enum PrintVibConditions
    {
        /// <summary>
        /// Value 0, so an unassigned field of this type holds NoChanges.
        /// </summary>
        NoChanges,
        WithChangesFromPointInTime,
        WithChangesFromAdmissionTime
    }
}
