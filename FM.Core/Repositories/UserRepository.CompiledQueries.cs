/*
 * Holds the precompiled LINQ to SQL queries and static lookup state that UserRepository uses to
 * load users. The user queries find users by user name, by id, or through a document link whose
 * name and value match a given HPR id. All three return the same nested tuple: the user row with
 * its preferences, roles, specialities, certificates, privileges and healthcare professional
 * document. The static constructor fills a speciality code-to-name table, and a lock-guarded cache
 * maps user ids to a name and a DateTime.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Transactions;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using static FM.Common.DataModel.CodingSystems.Identity;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Framework;
using FM.Core.Repositories.Impl;
using StructureMap;

namespace FM.Core.Repositories
{
    public partial class UserRepository : IUserRepository, IEntityLinkBuilder<HealthcareProfessional>
    {
        /// <summary>
        /// C# runs the static field initializers before this body, so allUserSpecialities already
        /// exists when the loop fills it.
        /// </summary>
        static UserRepository()
        {
            foreach (var ident in HprClassificationOfSpecialities.All)
            {
                // The indexer overwrites instead of throwing, so if two entries share a code, the
                // later one's DN is kept.
                allUserSpecialities[ident.V] = ident.DN;
            }
        }
        /// <summary>
        /// Link names are built by appending an identity code to LinkNameIdentPrefix. They are
        /// passed as the linkName argument of the HPR queries below.
        /// </summary>
        private static readonly string LinkNameHprId = LinkNameIdentPrefix + Hpr.V;
        private static readonly string LinkNameHerId = LinkNameIdentPrefix + Her.V;
        /// <summary>
        /// Same name as LinkNameHprId with "-trim" appended, giving callers a second link name to
        /// match against.
        /// </summary>
        private static readonly string LinkNameHprIdTrimmed = LinkNameHprId + "-trim";
        private static readonly Dictionary<string, string> allUserSpecialities = new Dictionary<string, string>();

        /// <summary>
        /// A plain Dictionary tolerates concurrent readers only while no writer is active. The
        /// ReaderWriterLockSlim below allows many readers or one writer at a time.
        /// </summary>
        private static Dictionary<Guid, Tuple<string, DateTime>> userIdToUserNamesCache = new Dictionary<Guid, Tuple<string, DateTime>>();
        private static ReaderWriterLockSlim userIdToUserNamesCacheLock = new ReaderWriterLockSlim();

        /// <summary>
        /// The compiled query is built once and reused with each FmDataContext. Tuple takes at most
        /// seven items plus a rest slot, so privileges, report privileges and the document ride in
        /// a nested Tuple as the eighth item. Child collections are materialised with ToList inside
        /// the projection. Only the first search preference row is taken, and it is null if there
        /// is none. The trailing FirstOrDefault yields null when no user has that name.
        /// </summary>
        private static readonly Func<FmDataContext, string, Tuple<UserEntity, UserMedicineSearchPreferenceEntity, IEnumerable<UserDiscardedWarningEntity>, IEnumerable<UserPreferenceEntity>, IEnumerable<UserRoleEntity>, IEnumerable<UserSpecialityEntity>, IEnumerable<UserCertificateEntity>, Tuple<IEnumerable<UserPrivilegeEntity>, IEnumerable<UserReportPrivilegeEntity>, DocumentEntity>>> 
            GetUserByUserNamePrecompiledQuery = CompiledQuery.Compile((FmDataContext db, string userName) =>
                db.UserEntities.Where(user => user.UserName == userName).Select(user => 
                new Tuple<UserEntity, UserMedicineSearchPreferenceEntity, IEnumerable<UserDiscardedWarningEntity>, IEnumerable<UserPreferenceEntity>, IEnumerable<UserRoleEntity>, IEnumerable<UserSpecialityEntity>, IEnumerable<UserCertificateEntity>, Tuple<IEnumerable<UserPrivilegeEntity>, IEnumerable<UserReportPrivilegeEntity>, DocumentEntity>>
                (user, user.UserMedicineSearchPreferenceEntities.FirstOrDefault(), user.UserDiscardedWarningEntities.ToList(),
                    user.UserPreferenceEntities.ToList(),
                    user.UserRoleEntities.ToList(),
                    user.UserSpecialityEntities.ToList(),
                    user.UserCertificateEntities.ToList(),
                    new Tuple<IEnumerable<UserPrivilegeEntity>, IEnumerable<UserReportPrivilegeEntity>, DocumentEntity>(user.UserPrivilegeEntities.ToList(),
                        user.UserReportPrivilegeEntities.ToList(),
                        (from x in db.DocumentEntities where x.Id == user.HealthcareProfessionalDocumentId select x).FirstOrDefault()))
                ).FirstOrDefault());

        /// <summary>
        /// Unlike the other lookups, this query returns an unexecuted IQueryable. Nothing hits the
        /// database until the caller enumerates it, and an unknown id gives an empty sequence
        /// rather than null.
        /// </summary>
        private static readonly Func<FmDataContext, Guid, IQueryable<Tuple<UserEntity, UserMedicineSearchPreferenceEntity, IEnumerable<UserDiscardedWarningEntity>, IEnumerable<UserPreferenceEntity>, IEnumerable<UserRoleEntity>, IEnumerable<UserSpecialityEntity>, IEnumerable<UserCertificateEntity>, Tuple<IEnumerable<UserPrivilegeEntity>, IEnumerable<UserReportPrivilegeEntity>, DocumentEntity>>>> 
            GetUserPrecompiledQuery = CompiledQuery.Compile((FmDataContext db, Guid userId) =>
                db.UserEntities.Where(user => user.Id.Equals(userId)).Select(user => 
                new Tuple<UserEntity, UserMedicineSearchPreferenceEntity, IEnumerable<UserDiscardedWarningEntity>, IEnumerable<UserPreferenceEntity>, IEnumerable<UserRoleEntity>, IEnumerable<UserSpecialityEntity>, IEnumerable<UserCertificateEntity>, Tuple<IEnumerable<UserPrivilegeEntity>, IEnumerable<UserReportPrivilegeEntity>, DocumentEntity>>
                (user, user.UserMedicineSearchPreferenceEntities.FirstOrDefault(), user.UserDiscardedWarningEntities.ToList(),
                    user.UserPreferenceEntities.ToList(),
                    user.UserRoleEntities.ToList(),
                    user.UserSpecialityEntities.ToList(),
                    user.UserCertificateEntities.ToList(),
                    new Tuple<IEnumerable<UserPrivilegeEntity>, IEnumerable<UserReportPrivilegeEntity>, DocumentEntity>(user.UserPrivilegeEntities.ToList(),
                        user.UserReportPrivilegeEntities.ToList(),
                        (from x in db.DocumentEntities where x.Id == user.HealthcareProfessionalDocumentId select x).FirstOrDefault()))
                ));

        /// <summary>
        /// First selects links whose Name equals linkName and whose Value equals the HPR id, then
        /// the users whose HealthcareProfessionalDocumentId is that link's DocumentId. For example,
        /// a link with Value "123" on document D matches the user pointing at D. With several
        /// matches and no ordering, which one FirstOrDefault returns is up to the database, and it
        /// returns null if there is none.
        /// </summary>
        private static readonly Func<FmDataContext, string, string, Tuple<UserEntity, UserMedicineSearchPreferenceEntity, IEnumerable<UserDiscardedWarningEntity>, IEnumerable<UserPreferenceEntity>, IEnumerable<UserRoleEntity>, IEnumerable<UserSpecialityEntity>, IEnumerable<UserCertificateEntity>, Tuple<IEnumerable<UserPrivilegeEntity>, IEnumerable<UserReportPrivilegeEntity>, DocumentEntity>>> 
            GetUserByHprIdPrecompiledQuery = CompiledQuery.Compile((FmDataContext db, string userHprId, string linkName) =>
            (from existingLink in
                from link in db.DocumentLinkEntities where link.Name == linkName && link.Value == userHprId select link
             from user in db.UserEntities
             where user.HealthcareProfessionalDocumentId == existingLink.DocumentId
             select user)
             .Select(user => new Tuple<UserEntity, UserMedicineSearchPreferenceEntity, IEnumerable<UserDiscardedWarningEntity>, IEnumerable<UserPreferenceEntity>, IEnumerable<UserRoleEntity>, IEnumerable<UserSpecialityEntity>, IEnumerable<UserCertificateEntity>, Tuple<IEnumerable<UserPrivilegeEntity>, IEnumerable<UserReportPrivilegeEntity>, DocumentEntity>>
                (user, user.UserMedicineSearchPreferenceEntities.FirstOrDefault(), user.UserDiscardedWarningEntities.ToList(),
                    user.UserPreferenceEntities.ToList(),
                    user.UserRoleEntities.ToList(),
                    user.UserSpecialityEntities.ToList(),
                    user.UserCertificateEntities.ToList(),
                    new Tuple<IEnumerable<UserPrivilegeEntity>, IEnumerable<UserReportPrivilegeEntity>, DocumentEntity>(user.UserPrivilegeEntities.ToList(),
                        user.UserReportPrivilegeEntities.ToList(),
                        (from x in db.DocumentEntities where x.Id == user.HealthcareProfessionalDocumentId select x).FirstOrDefault()))).FirstOrDefault());

        /// <summary>
        /// Uses the same link-to-user join as GetUserByHprIdPrecompiledQuery but ends in Any, so it
        /// returns true when at least one user matches without loading any rows.
        /// </summary>
        private static readonly Func<FmDataContext, string, string, bool> 
            IsHprIdInLocalDbPrecompiledQuery = CompiledQuery.Compile((FmDataContext db, string userHprId, string linkName) => (from existingLink in
                from link in db.DocumentLinkEntities where link.Name == linkName && link.Value == userHprId select link
                                                                                          from user in db.UserEntities
                                                                                          where user.HealthcareProfessionalDocumentId == existingLink.DocumentId
                                                                                          select user).Any());
    }
}
