using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using FM.Common.Framework;
using FM.Core.Businesslogic;
using FM.Core.Repositories;

namespace FM.Core.AppServer
{
    /// <summary>
    /// WCF entry point for the users: lookups, lists and searches, updates of a user and of the
    /// caller's own settings, and the users the EPJ systems create or update. The caller is the
    /// user WCF authenticated for the request (IUserInformation).
    /// </summary>
    public class WcfUserService : IWcfUserService
    {
        private readonly IUserRepository userRepository;
        private readonly IUserInformation userInformation;
        private readonly IUserCreator userCreator;
        private readonly ISigningQueueManager signingQueueManager;
        private readonly IInboxRepository inboxRepository;
        private readonly IXDocumentSigner documentSigner;
        private readonly IClock clock;

        public WcfUserService(IUserRepository userRepository, IUserInformation userInformation, IUserCreator userCreator, ISigningQueueManager signingQueueManager, IInboxRepository inboxRepository, IXDocumentSigner documentSigner, IClock clock)
        {
            this.userRepository = userRepository;
            this.userInformation = userInformation;
            this.userCreator = userCreator;
            this.signingQueueManager = signingQueueManager;
            this.inboxRepository = inboxRepository;
            this.documentSigner = documentSigner;
            this.clock = clock;
        }

        public User GetUser(string userName)
        {
            return userRepository.GetUserByUserName(userName);
        }

        public IList<UserListItem> GetUsers(bool onlyActiveUsers, string searchCriteria)
        {
            return userRepository.GetUsers(onlyActiveUsers, searchCriteria).ToList();
        }

        public User GetUserById(Guid userId)
        {
            return userRepository.GetUserByUserId(userId);
        }

        public IList<User> GetUsersByIds(IList<Guid> userIds)
        {
            return userRepository.GetUsersByUserIds(userIds);
        }

        /// <summary>
        /// The caller as this request authenticated it, stamped with the time of the request; null
        /// when the request carries no authenticated user.
        /// </summary>
        public AuthenticatedUserInformation GetAuthenticatedUser()
        {
            if (!userInformation.IsUserAuthenticated)
            {
                return null;
            }

            return new AuthenticatedUserInformation { Created = clock.Now, User = userInformation.User };
        }

        public User GetUserByHprId(string hprId)
        {
            return userRepository.GetUserByHprId(hprId);
        }

        /// <summary>
        /// The user stored under the caller's user name; null for an unknown name.
        /// </summary>
        public User GetCurrentUser()
        {
            return userInformation.User;
        }

        /// <summary>
        /// The unread items of the named user's inbox; none for an unknown user name.
        /// </summary>
        public IList<MailBoxItem> GetUnreadMailItems(string userName)
        {
            var user = userRepository.GetUserByUserName(userName);
            if (user == null)
            {
                return new List<MailBoxItem>();
            }

            return inboxRepository.LoadItems(user.Id, true).ToList();
        }

        public bool UpdateUser(User user, bool keepUserAddedSpecialities, bool keepPredefinedReportPrivileges)
        {
            userRepository.Update(user, keepUserAddedSpecialities, false, keepPredefinedReportPrivileges);
            return true;
        }

        /// <summary>
        /// Saves the user as sent, preferences included; the specialities the user added are kept.
        /// </summary>
        public bool UpdateUserPreferences(User user)
        {
            userRepository.Update(user);
            return true;
        }

        public IList<User> GetUsersByRole(List<string> role)
        {
            return userRepository.GetUsersByRole(role).ToList();
        }

        public string GetUsernameById(Guid userId)
        {
            return userRepository.GetUserNameByUserId(userId);
        }

        /// <summary>
        /// The signed document's signature must be valid; its certificate is then linked to the
        /// caller, so the caller can log in with that smart card.
        /// </summary>
        public void AssociateCurrentUserWithSmartCard(string signedXml)
        {
            var cert = documentSigner.AssertSignatureIsValid(XDocument.Parse(signedXml), true);
            userRepository.AssociateUserWithSmartCard(userInformation.UserId, cert.Thumbprint, cert.SubjectName.Name, cert.NotBefore, cert.NotAfter);
        }

        /// <summary>
        /// The user named in the EPJ system's user information is updated from it, or created when
        /// no user has that user name.
        /// </summary>
        public void UpdateOrCreateUser(XElement untypedBrukerInfo)
        {
            var brukerInfo = (BrukerInfo)untypedBrukerInfo;
            var existingUser = userRepository.GetUserByUserName(brukerInfo.BrukerNavn);
            var result = userCreator.UpdateOrCreateUser(existingUser, brukerInfo);
            userRepository.Update(result.Item1);
        }

        public NumberOfMessagesToSign GetNumberOfMessagesToSign(string userName)
        {
            return signingQueueManager.GetNumberOfMessagesToSign(userName);
        }

        public int GetUserCount()
        {
            return userRepository.GetUserCount();
        }

        /// <summary>
        /// Enabled users that match by name or HPR id, with one of the roles when roles are given.
        /// </summary>
        public IList<UserListItem> SearchUsers(string searchTerm, List<string> roles = null)
        {
            return userRepository.SearchUsers(searchTerm, RepositorySearchType.Doctor, roles);
        }

        public void UpdateIsSamstemmingHelpExpandedFlag(bool flagValue)
        {
            userRepository.UpdateIsSamstemmingHelpExpandedFlag(userInformation.UserId, flagValue);
        }

        public void PostponeOperationSupplierWarning(DateTime postponement)
        {
            userRepository.PostponeOperationSupplierWarning(userInformation.UserId, postponement);
        }

        public bool UsersWithRoleExist(string role)
        {
            return userRepository.UsersWithRoleExist(role);
        }

        public bool OperationSupplierWarningWasPostponed(DateTime refDate)
        {
            return userRepository.OperationSupplierWarningWasPostponed(refDate);
        }

        public void UpdateAllDoctorsToPll()
        {
            userRepository.UpdateAllDoctorsToPll();
        }
    }
}
