/*
 * WCF contract for reading and maintaining users: lookups by name, id, HPR id, role or search
 * term, the current and authenticated user, user counts, and updates to users, preferences and
 * flags. Some operations take no user argument and so act on the caller, such as GetCurrentUser,
 * AssociateCurrentUserWithSmartCard and UpdateIsSamstemmingHelpExpandedFlag.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.ServiceModel;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
	[ServiceContract]
	public interface IWcfUserService
	{
		[OperationContract]
		User GetUser(string userName);

		[OperationContract]
		IList<UserListItem> GetUsers(bool onlyActiveUsers, string searchCriteria);

		[OperationContract]
		User GetUserById(Guid userId);

		[OperationContract]
		IList<User> GetUsersByIds(IList<Guid> userIds);

		[OperationContract]
		AuthenticatedUserInformation GetAuthenticatedUser();

		[OperationContract]
		User GetUserByHprId(string hprId);

		[OperationContract]
		User GetCurrentUser();

		[OperationContract]
		IList<MailBoxItem> GetUnreadMailItems(string userName);

		/// <summary>
		/// The two flags say whether user-added specialities and predefined report privileges are
		/// kept during the update.
		/// </summary>
		[OperationContract]
		bool UpdateUser(User user, bool keepUserAddedSpecialities, bool keepPredefinedReportPrivileges);

		[OperationContract]
		bool UpdateUserPreferences(User user);

		[OperationContract]
		IList<User> GetUsersByRole(List<string> role);

		[OperationContract]
		string GetUsernameById(Guid userId);

		[OperationContract]
		void AssociateCurrentUserWithSmartCard(string signedXml);

		/// <summary>
		/// The user data arrives as untyped XML, so the contract fixes no shape for it and the
		/// implementation must interpret it.
		/// </summary>
		[OperationContract]
		void UpdateOrCreateUser(XElement untypedBrukerInfo);

		[OperationContract]
		NumberOfMessagesToSign GetNumberOfMessagesToSign(string userName);

		[OperationContract]
		int GetUserCount();

		/// <summary>
		/// The roles argument may be left out, in which case null is passed.
		/// </summary>
		[OperationContract]
		IList<UserListItem> SearchUsers(string searchTerm, List<string> roles = null);

		[OperationContract]
		void UpdateIsSamstemmingHelpExpandedFlag(bool flagValue);
		
		[OperationContract]
		void PostponeOperationSupplierWarning(DateTime postponement);

		[OperationContract]
		bool UsersWithRoleExist(string role);

		[OperationContract]
		bool OperationSupplierWarningWasPostponed(DateTime refDate);

		[OperationContract]
		void UpdateAllDoctorsToPll();
	}

}
