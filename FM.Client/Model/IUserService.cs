/*
 * Reads and updates User records and the current user's settings. Several lookups exist in two
 * forms with the same name: one takes an IResult callback and the other returns the User directly.
 * Lookups work by username, Guid id or HPR id string.
 */
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using System;
using System.Collections.Generic;

namespace FM.Client.Model
{
    public interface IUserService
    {
        void GetUserByUsername(string userName, Action<IResult<User>> callback);
        User GetUserByUsername(string userName);

        void GetUserById(Guid userId, Action<IResult<User>> callback);
        /// <summary>
        /// The batch lookup takes a list of ids, returns a list of User, and exists only in the
        /// direct form.
        /// </summary>
        IList<User> GetUsersByIds(IList<Guid> userIds);
        User GetUserById(Guid userId);
        string GetUsernameById(Guid userId);

        void GetUserByHprId(string hprId, Action<IResult<User>> callback);
        User GetUserByHprId(string hprId);

        void GetUnreadMailItems(string userName, Action<IResult<IEnumerable<MailBoxItem>>> callback);
        bool UpdateUser(User user, bool keepUserAddedSpecialities, bool keepPredefinedReportPrivileges);
        void UpdateUserPreferences(User user);
        void GetUsersByRole(List<string> role, Action<IResult<IList<User>>> callback);
        void AssociateCurrentUserWithSmartCard(string signedXml);
        void UpdateOrCreateUser(BrukerInfo brukerInfo);
        AuthenticatedUserInformation GetAuthenticatedUser();
        /// <summary>
        /// roles defaults to null, so callers may pass only the search term.
        /// </summary>
        IList<UserListItem> SearchUsers(string searchTerm, List<string> roles = null);

        void UpdateIsSamstemmingHelpExpandedFlag(bool flagValue);
        bool UsersWithRoleExist(string role);
        /// <summary>
        /// These two methods form a pair: one takes a postponement DateTime, and the other answers
        /// a bool for a given reference DateTime.
        /// </summary>
        void PostponeOperationSupplierWarning(DateTime postponement);
        bool OperationSupplierWarningWasPostponed(DateTime refDate);
    }
}
