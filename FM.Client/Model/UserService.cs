/*
 * Wraps each user-related call on the IWcfUserService proxy in a lambda and passes it to one of
 * two ModelServiceBase helpers. ExecuteAsync takes a callback that receives an IResult, while
 * ExecuteAsyncAndWaitForReturn hands back the service's value as the method's own return. Several
 * lookups come in pairs: a callback overload and a returning overload that make the same service
 * call. Most calls pass true as the last argument; a few omit it and take the helper's default.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;

namespace FM.Client.Model
{
    public class UserService : ModelServiceBase, IUserService
    {
        /// <summary>
        /// Set once by the constructor, with no null check, and used by every method here, so a
        /// null proxy would only fail when a call's lambda runs.
        /// </summary>
        private readonly IWcfUserService service;

        public UserService(IWcfUserService service)
        {
            this.service = service;
        }

        /// <summary>
        /// Callback form of the lookup; the overload below makes the same service.GetUser call but
        /// returns the User directly.
        /// </summary>
        public void GetUserByUsername(string userName, Action<IResult<User>> callback)
        {
            ExecuteAsync(() => service.GetUser(userName), callback, true);
        }

        public User GetUserByUsername(string userName)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetUser(userName), true);
        }

        public void GetUserById(Guid userId, Action<IResult<User>> callback)
        {
            ExecuteAsync(() => service.GetUserById(userId), callback, true);
        }

        public IList<User> GetUsersByIds(IList<Guid> userIds)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetUsersByIds(userIds), true);
        }

        public User GetUserById(Guid userId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetUserById(userId), true);
        }

        public string GetUsernameById(Guid userId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetUsernameById(userId), true);
        }

        public void GetUserByHprId(string hprId, Action<IResult<User>> callback)
        {
            ExecuteAsync(() => service.GetUserByHprId(hprId), callback, true);
        }

        public User GetUserByHprId(string hprId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetUserByHprId(hprId), true);
        }

        public void GetUnreadMailItems(string userName, Action<IResult<IEnumerable<MailBoxItem>>> callback)
        {
            ExecuteAsync(() => service.GetUnreadMailItems(userName), callback, true);
        }

        public bool UpdateUser(User user, bool keepUserAddedSpecialities, bool keepPredefinedReportPrivileges)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.UpdateUser(user, keepUserAddedSpecialities, keepPredefinedReportPrivileges), true);
        }

        public void UpdateUserPreferences(User user)
        {
            // A null callback is passed, so any result or failure is not reported back to the
            // caller of this method.
            ExecuteAsync(() => service.UpdateUserPreferences(user), null, true);
        }

        public void GetUsersByRole(List<string> role, Action<IResult<IList<User>>> callback)
        {
            ExecuteAsync(() => service.GetUsersByRole(role), callback, true);
        }

        public void AssociateCurrentUserWithSmartCard(string signedXml)
        {
            // Unlike most calls here, no third argument is passed. The helper's return value is
            // discarded, so callers get nothing back.
            ExecuteAsyncAndWaitForReturn(() => service.AssociateCurrentUserWithSmartCard(signedXml));
        }

        public void UpdateOrCreateUser(BrukerInfo brukerInfo)
        {
            // Only brukerInfo.Untyped is sent. Because it is read inside the lambda, a null
            // brukerInfo throws only when the lambda runs.
            ExecuteAsyncAndWaitForReturn(() => service.UpdateOrCreateUser(brukerInfo.Untyped));
        }

        public AuthenticatedUserInformation GetAuthenticatedUser()
        {
            // Passed as a method group rather than a lambda, since the call takes no arguments.
            return ExecuteAsyncAndWaitForReturn(service.GetAuthenticatedUser, true);
        }

        public IList<UserListItem> SearchUsers(string searchTerm, List<string> roles = null)
        {
            // roles defaults to null and is forwarded unchanged, so the service decides what a
            // null role list means.
            return ExecuteAsyncAndWaitForReturn(() => service.SearchUsers(searchTerm, roles), true);
        }

        public void UpdateIsSamstemmingHelpExpandedFlag(bool flagValue)
        {
            // Uses ExecuteAsync with neither a callback nor the true flag, so the caller gets no
            // outcome.
            ExecuteAsync(() => service.UpdateIsSamstemmingHelpExpandedFlag(flagValue));
        }

        public bool UsersWithRoleExist(string role)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.UsersWithRoleExist(role), true);
        }

        public void PostponeOperationSupplierWarning(DateTime postponement)
        {
            // Same pattern as the flag update above: no callback and no flag argument.
            ExecuteAsync(() => service.PostponeOperationSupplierWarning(postponement));
        }

        public bool OperationSupplierWarningWasPostponed(DateTime refDate)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.OperationSupplierWarningWasPostponed(refDate), true);
        }
    }
}
