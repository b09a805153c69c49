using System;
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Contract for looking up, caching and updating users.
    /// </summary>
    public interface IUserRepository
    {
        /// <summary>
        /// These flags decide whether user-added specialities and report privileges are kept when
        /// the user is updated.
        /// </summary>
        void Update(User user, bool keepUserAddedSpecialities = true, bool creatingUserInNewDatabase = false, bool keepPredefinedReportPrivileges = false);

        User GetUserByUserName(string userName);
        User GetUserByUserId(Guid userId);
        IList<User> GetUsersByUserIds(IList<Guid> userIds);
        IEnumerable<User> GetUsersByIdentities(IEnumerable<Ident> identities);
        User GetUserByCertificateThumbprint(string thumbprint);
        User GetUserByHprId(string userHprId);
        /// <summary>
        /// Matches HPR ids while ignoring leading zeros, so "0123" finds "123".
        /// </summary>
        User GetUserByHprIdTrimLeadingZeros(string userHprId);
        IEnumerable<User> GetUsersByRole(List<string> role);
        IEnumerable<Guid> GetUserIdsByRole(List<string> role);
        /// <summary>
        /// Returns the system user used for system processes.
        /// </summary>
        User GetSystemUser();

        /// <summary>
        /// Retrieves the user id of the only system user and caches it for future use.
        /// This method is useful when you want to verify that a user is a system process
        /// </summary>
        Guid GetSystemUserId();
        /// <summary>
        /// Links a smart card to the user by certificate thumbprint and validity period.
        /// </summary>
        void AssociateUserWithSmartCard(Guid userId, string thumbprint, string subjectName, DateTime validFrom, DateTime validTo);
        int NumberOfActiveUsers();
        IEnumerable<UserListItem> GetUsers(bool onlyActiveUsers, string searchCriteria);
        bool ValidateLocalPassword(Guid userId, string localPassword);
        IList<Guid> GetAllUserIds();

        /// <summary>
        /// Gets the name of the user by his userid.
        /// This method must only be used when the username is not required to be up to date.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <returns>The name of the user</returns>
        string GetUserNameByUserId(Guid userId);

        /// <summary>
        /// Loads user names into the cache in advance, so GetUserNameByUserId can read them from
        /// there.
        /// </summary>
        void LoadAllUserNamesIntoCache();
        void LoadUserNamesIntoCache(List<Guid> userIds);
        int GetUserCount();
        /// <summary>
        /// When roles is null, users are not filtered by role.
        /// </summary>
        IList<UserListItem> SearchUsers(string searchTerm, RepositorySearchType searchType, List<string> roles = null);
        FM.Common.DataModel.Warnings.Practitioner GetPractitionerByUserId(Guid? userId);

        string GetFullNameByUserId(Guid userId);
        void UpdateIsSamstemmingHelpExpandedFlag(Guid userId, bool flagValue);
        bool HprIdIsLocal(string hprId);
        void PostponeOperationSupplierWarning(Guid userId, DateTime postponement);
        bool UsersWithRoleExist(string role);
        /// <summary>
        /// Checks whether the warning was postponed past the given date.
        /// </summary>
        bool OperationSupplierWarningWasPostponed(DateTime refDate);
        bool UserMaintainsPll(Guid userId);
        void UpdateAllDoctorsToPll();        
    }
}
