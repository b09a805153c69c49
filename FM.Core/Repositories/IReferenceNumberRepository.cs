using System.Collections.Generic;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Contract for a pool of reference numbers kept per organization HER id.
    /// </summary>
    public interface IReferenceNumberRepository
    {
        /// <summary>
        /// Returns the next available reference number, or <code>null</code> if no more are available.
        /// </summary>
        /// <param name="ownerHerId">Her Id of the organization for which to fetch the reference number.</param>
        /// <returns>The next reference number available for use</returns>
        string GetReferenceNumber(string ownerHerId);
        /// <summary>
        /// Adds numbers to the pool of the given organization.
        /// </summary>
        void AddReferenceNumbers(IEnumerable<string> referenceNumbers, string ownerHerId);
        /// <summary>
        /// Use this to refill the pool before GetReferenceNumber starts returning null.
        /// </summary>
        int NumberOfAvailableReferenceNumbers(string ownerHerId);
    }
}
