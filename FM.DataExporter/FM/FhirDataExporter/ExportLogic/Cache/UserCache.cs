/*
 * Resolves display information for users and memoizes it per user id in one static dictionary
 * guarded by a single lock. An entry is built from the user's healthcare professional document
 * when one is found, otherwise from the user record alone, so its full name falls back to the user
 * name. LoadCache prefills entries in bulk, and later lookups for those ids reuse them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Repositories.Impl;

namespace FM.FhirDataExporter.ExportLogic.Cache
{
    public class UserInfo
    {
        private readonly string name; //overrides User.Name. Used with user cache entries

        public UserInfo(UserEntity user)
        {
            UserName = user.UserName;
            // Leaving name null makes FullName return UserName; Hpr is empty because this
            // constructor has no professional data to read.
            name = null;
            Hpr = string.Empty;
        }

        public UserInfo(User user)
        {
            UserName = user.UserName;
            name = user.FullName;
            Hpr = user.HprId;
            User = user;
        }

        public string UserName { get; }

        public string FullName => name ?? UserName;
        public string Hpr { get; }
        public User User { get; }
    }

    public static class UserCache
    {
        private static readonly object dataLock = new object();
        /// <summary>
        /// Entries are only added and never replaced or removed, so the first info stored for an id
        /// is returned for the rest of the process.
        /// </summary>
        private static readonly Dictionary<Guid, UserInfo> userInfoCache = new Dictionary<Guid, UserInfo>();
        
        private static UserInfo GetUserInfo(DocumentEntity document)
        {
            // Returns null when there is no document, so the callers fall back to new UserInfo(user).
            if (document == null) return null;
            return new UserInfo(new User { HealthcareProfessional = document.GetTypedObjectData<HealthcareProfessional>() });
        }

        public static UserInfo GetInfo(UserEntity user, FmDataContext db)
        {
            lock (dataLock)
            {
                if (user == null) return null;
                if (userInfoCache.ContainsKey(user.Id)) return userInfoCache[user.Id];

                // When no document matches HealthcareProfessionalDocumentId, the fallback
                // UserInfo(user) is cached, so FullName equals UserName for that id from then on.
                var info = GetUserInfo(db.DocumentEntities.FirstOrDefault(d => d.Id == user.HealthcareProfessionalDocumentId)) ?? new UserInfo(user);
                userInfoCache.Add(user.Id, info);
                return info;
            }
        }
        
        public static string GetUserFullName(UserEntity user, FmDataContext db)
        {
            return GetInfo(user, db)?.FullName;
        }

        public static string GetUserFullName(UserEntity user, DocumentEntity hpDocument)
        {
            if (user == null) return null;
            
            lock (dataLock)
            {
                if (userInfoCache.ContainsKey(user.Id)) return userInfoCache[user.Id].FullName;

                var info = GetUserInfo(hpDocument) ?? new UserInfo(user);
                userInfoCache.Add(user.Id, info);
                return info.FullName;
            }
        }

        public static void LoadCache(IQueryable<Tuple<Guid, DocumentEntity>> loadHpDocs)
        {
            // Rows whose id is already cached or whose document is null are skipped, so a bulk
            // load never overwrites an entry made by the lookup methods.
            lock (dataLock)
                foreach (var hpDoc in loadHpDocs)
                    if (!userInfoCache.ContainsKey(hpDoc.Item1) && hpDoc.Item2 != null)
                        userInfoCache.Add(hpDoc.Item1, GetUserInfo(hpDoc.Item2));
        }
    }
}
