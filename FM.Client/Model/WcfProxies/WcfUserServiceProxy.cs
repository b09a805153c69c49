/*
 * Sends user-related requests from the client to the server's user service. These cover lookups by
 * name, id, HPR id or role, searches and counts, updates of a user and its preferences, smart-card
 * association and per-user flags. Each method wraps its call in a lambda over IWcfUserService and
 * passes it to the base Execute; the void methods use Execute with a lambda that returns nothing.
 */
using FM.Client.Framework.Wcf;
using FM.Common.DataModel;
using FM.Common.Framework;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Linq;
using System;
using FM.Common.ClientServerApi;

namespace FM.Client.Model.WcfProxies
{
    /// <summary>
    /// Client proxy for IWcfUserService: each member forwards one call unchanged to the application server
    /// through the base class Execute.
    /// </summary>
    public class WcfUserServiceProxy : WcfServiceProxy<IWcfUserService>, IWcfUserService
    {
        /// <summary>
        /// Hands the locator to the base constructor; the proxy keeps no fields of its own.
        /// </summary>
        public WcfUserServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        public User GetUser(string userName)
        {
            return Execute(x => x.GetUser(userName));
        }

        /// <summary>
        /// onlyActiveUsers and searchCriteria go over as given, and a null or empty criteria string
        /// is not filtered out here.
        /// </summary>
        public IList<UserListItem> GetUsers(bool onlyActiveUsers, string searchCriteria)
        {
            return Execute(x => x.GetUsers(onlyActiveUsers, searchCriteria));
        }

        public User GetUserById(Guid userId)
        {
            return Execute(x => x.GetUserById(userId));
        }

        public IList<User> GetUsersByIds(IList<Guid> userIds)
        {
            return Execute(x => x.GetUsersByIds(userIds));
        }

        public AuthenticatedUserInformation GetAuthenticatedUser()
        {
            return Execute(x => x.GetAuthenticatedUser());
        }

        public User GetUserByHprId(string hprId)
        {
            return Execute(x => x.GetUserByHprId(hprId));
        }

        public User GetCurrentUser()
        {
            return Execute(x => x.GetCurrentUser());
        }

        public IList<MailBoxItem> GetUnreadMailItems(string userName)
        {
            return Execute(x => x.GetUnreadMailItems(userName));
        }

        /// <summary>
        /// Both keep flags travel with the user, and the server's bool comes back without any check
        /// in this proxy.
        /// </summary>
        public bool UpdateUser(User user, bool keepUserAddedSpecialities, bool keepPredefinedReportPrivileges)
        {
            return Execute(x => x.UpdateUser(user, keepUserAddedSpecialities, keepPredefinedReportPrivileges));
        }

        public bool UpdateUserPreferences(User user)
        {
            return Execute(x => x.UpdateUserPreferences(user));
        }

        public IList<User> GetUsersByRole(List<string> role)
        {
            return Execute(x => x.GetUsersByRole(role));
        }

        public string GetUsernameById(Guid userId)
        {
            return Execute(x => x.GetUsernameById(userId));
        }

        /// <summary>
        /// signedXml is sent as a plain string; nothing here parses it first.
        /// </summary>
        public void AssociateCurrentUserWithSmartCard(string signedXml)
        {
            Execute(x => x.AssociateCurrentUserWithSmartCard(signedXml));
        }

        /// <summary>
        /// The user info goes as an untyped XElement, not as a User.
        /// </summary>
        public void UpdateOrCreateUser(XElement untypedBrukerInfo)
        {
            Execute(x => x.UpdateOrCreateUser(untypedBrukerInfo));
        }

        public NumberOfMessagesToSign GetNumberOfMessagesToSign(string userName)
        {
            return Execute(x => x.GetNumberOfMessagesToSign(userName));
        }

        public int GetUserCount()
        {
            return Execute(x => x.GetUserCount());
        }

        /// <summary>
        /// As with translations in the refusjon proxy, roles = null applies only when the call is
        /// made through this class; through IWcfUserService the interface's default is used.
        /// </summary>
        public IList<UserListItem> SearchUsers(string searchTerm, List<string> roles = null)
        {
            return Execute(x => x.SearchUsers(searchTerm, roles));
        }

        public void UpdateIsSamstemmingHelpExpandedFlag(bool flagValue)
        {
            Execute(x => x.UpdateIsSamstemmingHelpExpandedFlag(flagValue));
        }

        /// <summary>
        /// The DateTime is sent as given, Kind included, and no conversion to UTC happens in this
        /// proxy.
        /// </summary>
        public void PostponeOperationSupplierWarning(DateTime postponement)
        {
            Execute(x => x.PostponeOperationSupplierWarning(postponement));
        }

        public bool UsersWithRoleExist(string role)
        {
            return Execute(x => x.UsersWithRoleExist(role));
        }

        public bool OperationSupplierWarningWasPostponed(DateTime refDate)
        {
            return Execute(x => x.OperationSupplierWarningWasPostponed(refDate));
        }

        /// <summary>
        /// No input is sent; which users change is decided entirely by the server operation.
        /// </summary>
        public void UpdateAllDoctorsToPll()
        {
            Execute(x => x.UpdateAllDoctorsToPll());
        }
    }
}
