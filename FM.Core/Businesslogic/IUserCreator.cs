using System;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;

namespace FM.Core.Businesslogic
{
    /// <summary>
    /// Keeps local users in step with user data from the EHR.
    /// </summary>
    public interface IUserCreator
    {
        /// <summary>
        /// Update or create a new user
        /// </summary>
        /// <param name="brukerInfo">Optional - may contain information not available in local user database</param>
        /// <returns>The created or updated user, bool true if updated, false if created</returns>
        Tuple<User, bool> UpdateOrCreateUser(User user, BrukerInfo brukerInfo);

        /// <summary>
        /// Creates a BrukerInfo based on a FM-user
        /// </summary>
        /// <returns>null if the user has no person identification for national id</returns>
        BrukerInfo CreateBrukerInfo(User user);
    }
}
