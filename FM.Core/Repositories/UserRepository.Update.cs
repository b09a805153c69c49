/*
 * Saves user data through LINQ to SQL data contexts and keeps the user cache in step after each
 * write. Update copies a User model onto its entity rows: the core fields, the professional
 * document, discarded warnings, preferences, roles, specialities, privileges and report
 * privileges. Each of these is reconciled in memory on one context and written by a single
 * SubmitChanges at the end. After a write, the affected user ids are removed from userCache and
 * the cache version is updated. The static speciality helpers work out the speciality rows Update
 * deletes and inserts, so they can be used without a database.
 */
namespace FM.Core.Repositories
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using FM.Common.DataModel;
	using static FM.Common.DataModel.CodingSystems;
	using FM.Common.DataModel.MsgHead.V2006_05_24;
	using FM.Common.Utilities;
	using FM.Core.Framework;
	using FM.Core.Repositories.Cache;
	using FM.Core.Repositories.Impl;

	/// <summary>
	/// User repository
	/// </summary>
	public partial class UserRepository : IUserRepository, IEntityLinkBuilder<HealthcareProfessional>
	{
		/// <summary>
		/// Binds a certificate, found by thumbprint, to userId. A matching row is reused and
		/// reassigned rather than duplicated, so a card moves from one user to another.
		/// </summary>
		public void AssociateUserWithSmartCard(Guid userId, string thumbprint, string subjectName, DateTime validFrom, DateTime validTo)
		{
			using (var context = this.dataContextProvider.GetNewDataContext())
			{
				var userCertificate = context.UserCertificateEntities.FirstOrDefault(x => x.Thumbprint == thumbprint);

				if (userCertificate == null)
				{
					userCertificate = new UserCertificateEntity { Id = SequentialGuid.NewGuid() };
					context.UserCertificateEntities.InsertOnSubmit(userCertificate);
				}

				// Read before UserId is overwritten so that the former owner's cached entry can
				// also be evicted once the certificate has moved.
				var previousUserId = userCertificate.UserId;
				userCertificate.UserId = userId;
				userCertificate.Thumbprint = thumbprint;
				userCertificate.SubjectName = subjectName;
				userCertificate.ValidFrom = validFrom;
				userCertificate.ValidTo = validTo;

				// The cache entries are removed only after SubmitChanges, so a reload reads the
				// committed rows. If the submit throws, the cache is left untouched.
				context.SubmitChanges();
				this.userCache.Remove(userId);
				if (previousUserId != userId)
				{
					this.userCache.Remove(previousUserId);
				}
				this.cacheVersionRepository.UpdateUserCacheVersion();
			}
		}

		/// <summary>
		/// Get all active users in the database.
		/// </summary>
		/// <returns>
		/// Active users in the database.
		/// </returns>
		public int NumberOfActiveUsers()
		{
			// Counts the enabled user rows in one query, using a fresh data context.
			return
				this.dataContextProvider.GetNewDataContext().UserEntities.Where(u => u.IsEnabled).Count();
		}

		/// <summary>
		/// Validate local password
		/// </summary>
		/// <param name="userId">
		/// The user id.
		/// </param>
		/// <param name="localPassword">
		/// The local password.
		/// </param>
		/// <returns>
		/// True if the password is valid.
		/// </returns>
		public bool ValidateLocalPassword(Guid userId, string localPassword)
		{
			// Fetches only the stored hash, and only for an enabled user with this id. An unknown
			// or disabled user gives null.
			var hashedPassword = this.dataContextProvider.GetNewDataContext()
				.UserEntities
				.Where(user => user.IsEnabled && user.Id == userId)
				.Select(user => user.Password)
				.SingleOrDefault();

			// A null or blank stored hash returns false without calling VerifyHash. The hash is
			// the one written by ComputeHash in Update.
			return !string.IsNullOrWhiteSpace(hashedPassword) && PasswordHash.VerifyHash(localPassword, hashedPassword);
		}

		/// <summary>
		/// Creates or updates a user.
		/// </summary>
		/// <param name="obj">
		/// User to save.
		/// </param>
		/// <param name="keepUserAddedSpecialities">
		/// Specialities added by user are kept.
		/// </param>
		/// <param name="creatingUserInNewDatabase">
		/// True if the user is being creatd int a new database, implies that the current version does not need to be updated in the cache information
		/// </param>
		/// <param name="keepPredefinedReportPrivileges">
		/// Whether to keep the users predefined report privileges or delete them before adding the ones in obj.PredefinedReportPrivileges. This is for use when only the report privileges coming from the EP ws registry are provided in obj..PredefinedReportPrivileges and we wish to add to but not overwrite existing privileges.
		/// </param>
		public void Update(User obj, bool keepUserAddedSpecialities = true, bool creatingUserInNewDatabase = false, bool keepPredefinedReportPrivileges = false)
		{
			// All changes below are tracked on this one context and nothing is written until
			// SubmitChanges near the end.
			var dataContext = this.dataContextProvider.GetNewDataContext();
			var user = dataContext.UserEntities.Where(item => item.Id == obj.Id).FirstOrDefault();
			bool isNewUser = false;
			// For a new user, a document row with empty Data is queued and linked. isNewUser later
			// drives the default PLL preference and the default office privilege.
			if (user == null)
			{
				var documentEntity = new DocumentEntity { Id = SequentialGuid.NewGuid(), Type = "HealthcareProfessional", Data = "" };
				user = new UserEntity { Id = obj.Id, HealthcareProfessionalDocumentId = documentEntity.Id };
				dataContext.UserEntities.InsertOnSubmit(user);
				dataContext.DocumentEntities.InsertOnSubmit(documentEntity);
				isNewUser = true;
			}

			user.Id = obj.Id;
			user.IsEnabled = obj.Enabled;
			user.EpjPassword = obj.EpjPassword;
			user.UserName = obj.UserName;
			user.UseIcpc = obj.UseIcpc;

			user.PrescriptionPrivileges = obj.PrescriptionPrivileges.ToString();
			user.HasRightToPrescribeMedications = obj.HasRightToPrescribeMedications;

			// An empty or null password keeps the existing hash. Only a non-empty value replaces
			// it, and it is stored hashed.
			if (!string.IsNullOrEmpty(obj.Password))
			{
				user.Password = PasswordHash.ComputeHash(obj.Password);
			}

			// If no document row is found under the linked id, a new one is created and the user
			// is relinked to it. The professional data is rewritten on every save.
			var document = dataContext.DocumentEntities.FirstOrDefault(x => x.Id == user.HealthcareProfessionalDocumentId);
			if (document == null)
			{
				document = new DocumentEntity { Id = SequentialGuid.NewGuid(), Type = "HealthcareProfessional" };
				document.SetTypeObjectData(dataContext, obj.HealthcareProfessional);
				dataContext.DocumentEntities.InsertOnSubmit(document);
				user.HealthcareProfessionalDocumentId = document.Id;
			}

			document.SetTypeObjectData(dataContext, obj.HealthcareProfessional);

			//// DiscardedWarnings

			var entitiesToRemove = from item in user.UserDiscardedWarningEntities
								   where !obj.DiscardedSlvWarnings.Contains(item.WarningId)
								   select item;

			// The lists are reconciled by difference. For example, stored {A, B} and requested {B,
			// C} delete A and add C, and B is left untouched.
			var idsToAdd = obj.DiscardedSlvWarnings.Except(user.UserDiscardedWarningEntities.Select(x => x.WarningId));

			dataContext.UserDiscardedWarningEntities.DeleteAllOnSubmit(entitiesToRemove);
			foreach (var id in idsToAdd)
			{
				var w = new UserDiscardedWarningEntity { WarningId = id, };
				dataContext.UserDiscardedWarningEntities.InsertOnSubmit(w);
				user.UserDiscardedWarningEntities.Add(w);
			}

			//// Preferences

			UserPreferenceEntity groupHistoryByYearEntity = user.UserPreferenceEntities.FirstOrDefault(x => x.PreferenceId == UserRepository.GroupHistoryByYear);
			// Every preference follows the same fetch-or-create pattern keyed by PreferenceId.
			// Booleans are stored as "1" or "0", and a null Preferences object stores "0".
			if (groupHistoryByYearEntity == null)
			{
				groupHistoryByYearEntity = new UserPreferenceEntity { PreferenceId = UserRepository.GroupHistoryByYear };
				user.UserPreferenceEntities.Add(groupHistoryByYearEntity);
			}

			groupHistoryByYearEntity.PreferenceValue = (obj.Preferences != null && obj.Preferences.GroupHistoryByYear) ? "1" : "0";

			UserPreferenceEntity showInteractionPopupsEntity = user.UserPreferenceEntities.FirstOrDefault(x => x.PreferenceId == UserRepository.ShowInteractionPopups);
			if (showInteractionPopupsEntity == null)
			{
				showInteractionPopupsEntity = new UserPreferenceEntity { PreferenceId = UserRepository.ShowInteractionPopups };
				user.UserPreferenceEntities.Add(showInteractionPopupsEntity);
			}

			// The enum is stored by name. A null Preferences object stores the name of
			// InteractionPopups.None.
			showInteractionPopupsEntity.PreferenceValue = (obj.Preferences?.InteractionPopups ?? InteractionPopups.None).ToString();

			UserPreferenceEntity showDoubleMedicationPopupsEntity = user.UserPreferenceEntities.FirstOrDefault(x => x.PreferenceId == UserRepository.ShowDoubleMedicationPopups);
			if (showDoubleMedicationPopupsEntity == null)
			{
				showDoubleMedicationPopupsEntity = new UserPreferenceEntity { PreferenceId = UserRepository.ShowDoubleMedicationPopups };
				user.UserPreferenceEntities.Add(showDoubleMedicationPopupsEntity);
			}

			showDoubleMedicationPopupsEntity.PreferenceValue = (obj.Preferences != null && obj.Preferences.ShowDoubleMedicationPopups) ? "1" : "0";

			UserPreferenceEntity singleLineVibDisplayModeEntity = user.UserPreferenceEntities.FirstOrDefault(x => x.PreferenceId == UserRepository.SingleLineVibDisplayMode);
			if (singleLineVibDisplayModeEntity == null)
			{
				singleLineVibDisplayModeEntity = new UserPreferenceEntity { PreferenceId = UserRepository.SingleLineVibDisplayMode };
				user.UserPreferenceEntities.Add(singleLineVibDisplayModeEntity);
			}

			singleLineVibDisplayModeEntity.PreferenceValue = (obj.Preferences != null && obj.Preferences.SingleLineVibDisplayMode) ? "1" : "0";

			// UserRoles

			var roleEntitiesToRemove = from item in user.UserRoleEntities
									where !obj.Role.Contains(item.Role)
									select item;

			// Roles are reconciled the same way as discarded warnings. Requested roles missing
			// from the rows are added to the in-memory collection, which the PLL and privilege
			// checks below read.
			var rolesToAdd = obj.Role.Except(user.UserRoleEntities.Select(x => x.Role));

			dataContext.UserRoleEntities.DeleteAllOnSubmit(roleEntitiesToRemove);
			foreach (var id in rolesToAdd)
			{
				var role = new UserRoleEntity { Role = id };
				dataContext.UserRoleEntities.InsertOnSubmit(role);
				user.UserRoleEntities.Add(role);
			}

			//// PLL

			var pllValueEntity = user.UserPreferenceEntities.FirstOrDefault(x => x.PreferenceId == UserRepository.PllEnabled);
			if (pllValueEntity == null)
			{
				pllValueEntity = new UserPreferenceEntity { PreferenceId = UserRepository.PllEnabled };
				user.UserPreferenceEntities.Add(pllValueEntity);
			}

			// Matches either the DN value of the doctor type or the literal "Doctor".
			bool userHaveDoctorRole = user.UserRoleEntities.Any(r => r.Role == UserType.Doctor.DN || r.Role == "Doctor");
			// Institutions are queried only when the user is a doctor. All returns true for an
			// empty list, so a doctor with no institutions counts as all-always-use. The next line
			// sets PLL to "1" when the user enabled it explicitly, or when the user is new, is a
			// doctor and every institution always uses PLL. In both cases Preferences must be
			// non-null, or the value is "0".
			bool allOrganizationsHaveAlwaysUse = userHaveDoctorRole && this.institutionRepository.GetAllInstitutions().All(x => x.PllAvailability == PllAvailability.PllAlwaysUse);

			// PLL = true if the user has been explicit enabled, or if the user is a doctor and is a newly created user and point 4 on table 6.2 applies
			pllValueEntity.PreferenceValue = obj.Preferences != null && (obj.Preferences.PllEnabled || (isNewUser && userHaveDoctorRole && allOrganizationsHaveAlwaysUse)) ? "1" : "0";

			UserPreferenceEntity doNotShowPllNotificationAgainEntity = user.UserPreferenceEntities.FirstOrDefault(x => x.PreferenceId == UserRepository.DoNotShowPllNotificationAgain);
			if (doNotShowPllNotificationAgainEntity == null)
			{
				doNotShowPllNotificationAgainEntity = new UserPreferenceEntity { PreferenceId = UserRepository.DoNotShowPllNotificationAgain };
				user.UserPreferenceEntities.Add(doNotShowPllNotificationAgainEntity);
			}

			doNotShowPllNotificationAgainEntity.PreferenceValue = obj.Preferences != null && obj.Preferences.DoNotShowPllNotificationAgain ? "1" : "0";

			UserPreferenceEntity myInstitutionPreference = user.UserPreferenceEntities.FirstOrDefault(x => x.PreferenceId == UserRepository.DefaultOrganization);
			if (myInstitutionPreference == null)
			{
				myInstitutionPreference = new UserPreferenceEntity { PreferenceId = UserRepository.DefaultOrganization };
				user.UserPreferenceEntities.Add(myInstitutionPreference);
			}

			// Holds the organization's string form, or an empty string when no preferences were
			// given.
			myInstitutionPreference.PreferenceValue = obj.Preferences != null ? obj.Preferences.DefaultOrganization.ToString() : string.Empty;

			UserPreferenceEntity searchRegistrySelectionEntity = user.UserPreferenceEntities.FirstOrDefault(x => x.PreferenceId == UserRepository.SearchRegistrySelection);
			if (searchRegistrySelectionEntity == null)
			{
				searchRegistrySelectionEntity = new UserPreferenceEntity { PreferenceId = UserRepository.SearchRegistrySelection };
				user.UserPreferenceEntities.Add(searchRegistrySelectionEntity);
			}

			// Without preferences, an empty string is stored instead of a selection.
			searchRegistrySelectionEntity.PreferenceValue = (obj.Preferences?.LastSearchRegistrySelection.ToString()) ?? string.Empty;

			// The medicine search row is only touched when search preferences are supplied.
			// Otherwise any existing rows stay as they are.
			if (obj.Preferences?.MedicineSearch != null)
			{
				UserMedicineSearchPreferenceEntity medicineSearch;
				// Zero rows or several rows are replaced by a single fresh row. For example, two
				// stored rows are both deleted and one new row is inserted. Exactly one row is
				// updated in place.
				if (user.UserMedicineSearchPreferenceEntities.Count != 1)
				{
					// If there is not exactly one row in the UserMedicineSearchPreferenceEntity, we delete all rows and insert a new
					dataContext.UserMedicineSearchPreferenceEntities.DeleteAllOnSubmit(user.UserMedicineSearchPreferenceEntities);
					medicineSearch = new UserMedicineSearchPreferenceEntity();
					dataContext.UserMedicineSearchPreferenceEntities.InsertOnSubmit(medicineSearch);
					user.UserMedicineSearchPreferenceEntities.Add(medicineSearch);
				}
				else
				{
					// If there is one row in the UserMedicineSearchPreferenceEntity, we use this row for update
					medicineSearch = user.UserMedicineSearchPreferenceEntities.Last();
				}

				medicineSearch.ActiveIngredient = obj.Preferences.MedicineSearch.SearchActiveIngredient;
				medicineSearch.Fest = obj.Preferences.MedicineSearch.SearchFest;
				medicineSearch.InternalList = obj.Preferences.MedicineSearch.SearchInternalList;
				medicineSearch.Medicine = obj.Preferences.MedicineSearch.SearchMedicine;
				medicineSearch.Package = obj.Preferences.MedicineSearch.SearchPackage;
				medicineSearch.Preparation = obj.Preferences.MedicineSearch.SearchPreparation;
				medicineSearch.SimpleSearch = obj.Preferences.MedicineSearch.SimpleSearch;
				medicineSearch.SearchJHPrescribableOnly = obj.Preferences.MedicineSearch.SearchJHPrescribableOnly;
			}

			// The deletions and additions come from the two static helpers below. A code whose
			// flag changes from system to user-added is deleted and re-inserted as a new row.
			dataContext.UserSpecialityEntities.DeleteAllOnSubmit(GetSpecialityEntitiesToDelete(obj.Specialities, user.UserSpecialityEntities, keepUserAddedSpecialities));
			foreach (var spec in GetSpecialitiesToAdd(obj.Specialities, user.UserSpecialityEntities))
			{
				var speciality = new UserSpecialityEntity { Speciality = spec.Speciality.V, IsAddedByUser = spec.IsAddedByUser, };
				dataContext.UserSpecialityEntities.InsertOnSubmit(speciality);
				user.UserSpecialityEntities.Add(speciality);
			}

			// Privilege ids are compared as strings. The list is a copy, so the default added
			// below does not change obj.Privileges.
			var currentPrivilegeIds = obj.Privileges.Select(priv => priv.V).ToList();

			if (isNewUser)
			{
				// Applies only to new users holding a doctor or dentist role, matched by DN value
				// or literal name, and only when the local organization is not a hospital.
				if (user.UserRoleEntities.Any(r => r.Role == UserType.Doctor.DN || r.Role == "Doctor" || r.Role == UserType.Dentist.DN || r.Role == "Dentist")
					&& !this.serverConfiguration.LocalOrganizationIsHospital)
				{
					// assume Doctors and Dentists that are new to the system are working in their office
					if (!currentPrivilegeIds.Contains(UserPrivileges.DeletePrescriptionsAndCave.V))
					{
						currentPrivilegeIds.Add(UserPrivileges.DeletePrescriptionsAndCave.V);
					}
				}
			}

			//// Privileges

			var privilegeEntitiesToRemove = from item in user.UserPrivilegeEntities
									where !currentPrivilegeIds.Contains(item.Privilege.ToString(CultureInfo.InvariantCulture))
									select item;

			// Stored integer privileges are converted to invariant-culture strings so they compare
			// with the requested ids. Each id to add must parse as an int, or int.Parse throws
			// before anything is submitted.
			var privilegeIdsToAdd = currentPrivilegeIds.Except(user.UserPrivilegeEntities.Select(x => x.Privilege.ToString(CultureInfo.InvariantCulture)));

			dataContext.UserPrivilegeEntities.DeleteAllOnSubmit(privilegeEntitiesToRemove);
			foreach (var id in privilegeIdsToAdd)
			{
				var privilege = new UserPrivilegeEntity { Privilege = int.Parse(id) };
				dataContext.UserPrivilegeEntities.InsertOnSubmit(privilege);
				user.UserPrivilegeEntities.Add(privilege);
			}

			// When keepPredefinedReportPrivileges is true, this whole block is skipped. No report
			// privilege rows are deleted and none from obj are inserted.
			if (!keepPredefinedReportPrivileges)
			{
				// PredefinedReportPrivileges
				if (user.UserReportPrivilegeEntities != null)
				{
					// This is a one-to-many relation to predefined report privileges retrieved from EP->FM registry
					dataContext.UserReportPrivilegeEntities.DeleteAllOnSubmit(user.UserReportPrivilegeEntities.ToList());
				}

				// Only predefined report privileges associated with the users role by default is provided in the User object in xml
				if (obj.PredefinedReportPrivileges != null)
				{
					// Insert still active privileges
					foreach (var predefinedReportPrivilege in obj.PredefinedReportPrivileges)
					{
						// Looks up each requested report id with its own query. Ids with no
						// matching report row are skipped silently.
						var predefinedReportEntity = dataContext.PredefinedReportEntities.FirstOrDefault(x => x.Id == predefinedReportPrivilege);

						// Only insert privileges if we can find available reports in database.
						if (predefinedReportEntity != null)
						{
							// The row is linked by setting UserId rather than by adding it to the
							// user's collection.
							dataContext.UserReportPrivilegeEntities.InsertOnSubmit(new UserReportPrivilegeEntity() { UserId = user.Id, PredefinedReportId = predefinedReportEntity.Id });
						}
					}
				}
			}

			// The single commit for every change queued above. The cached user is evicted only
			// after it succeeds.
			dataContext.SubmitChanges();
			this.userCache.Remove(obj.Id);

			// Skipped when the user is being created in a new database. Otherwise the cache
			// version is updated after every save.
			if (!creatingUserInNewDatabase)
			{
				this.cacheVersionRepository.UpdateUserCacheVersion();
			}
		}

		/// <summary>
		/// Returns each requested speciality whose code has no stored row, or whose stored row is
		/// not user-added while the request is. Example: stored {X system}, requested {X user, Y
		/// system} returns X and Y. Only the first stored row with a given code is compared.
		/// </summary>
		public static IEnumerable<Common.DataModel.UserSpeciality> GetSpecialitiesToAdd(
			IList<Common.DataModel.UserSpeciality> specialitiesToSave,
			IList<UserSpecialityEntity> existingSpecialityEntities)
		{
			var newSpecialities = new List<Common.DataModel.UserSpeciality>();

			foreach (var spec in specialitiesToSave)
			{
				var oldSpecEntity =
					existingSpecialityEntities.Where(us => us.Speciality == spec.Speciality.V)
						.FirstOrDefault();
				if (oldSpecEntity == null || (spec.IsAddedByUser && !oldSpecEntity.IsAddedByUser))
				{
					// The speciality does not exist or is added by the user
					newSpecialities.Add(spec);
				}
			}

			return newSpecialities;
		}

		/// <summary>
		/// Mirror of GetSpecialitiesToAdd. A stored row is deleted when its code is no longer
		/// requested, or when it is a system row and the request marks that code user-added. With
		/// keepUserAddedSpecialities true, user-added rows are never deleted even if they are
		/// missing from the request.
		/// </summary>
		public static IEnumerable<UserSpecialityEntity> GetSpecialityEntitiesToDelete(
			IList<Common.DataModel.UserSpeciality> specialitiesToSave,
			IEnumerable<UserSpecialityEntity> existingSpecialityEntities,
			bool keepUserAddedSpecialities)
		{
			IList<UserSpecialityEntity> specialitiesToRemove = new List<UserSpecialityEntity>();
			foreach (var entity in existingSpecialityEntities.Where(entity => !(keepUserAddedSpecialities && entity.IsAddedByUser)))
			{
				var entity1 = entity;
				var spec =
					specialitiesToSave.Where(us => us.Speciality.V == entity1.Speciality)
						.FirstOrDefault();
				// Example: stored {X system, Z user}, requested {X user}, keep false. X is deleted
				// because its flag changed, and Z is deleted because it is gone. With keep true,
				// only X is deleted.
				if (spec == null || (!entity.IsAddedByUser && spec.IsAddedByUser))
				{
					// The speciality is no longer in the list of specialities or user toggled non-user specialities
					specialitiesToRemove.Add(entity);
				}
			}

			return specialitiesToRemove;
		}
	}
}
