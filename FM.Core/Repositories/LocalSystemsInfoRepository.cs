/*
 * Keeps a local table of system entries (code, name, version and timestamps) in step with a list
 * the caller supplies, and reads that table back. Update loads every stored row once and matches
 * incoming entries to rows by code, ignoring case. It updates rows whose name or version changed,
 * queues inserts for unknown codes and deletes rows that no incoming entry matched, then submits
 * everything in one call. GetSystemInfos maps every stored row back to the external shape. Each
 * method opens its own data context, so calls share nothing beyond the injected provider and
 * clock.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel.EpjApi;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl;
using System.Linq;


namespace FM.Core.Repositories
{
    public class LocalSystemsInfoRepository : ILocalSystemsInfoRepository
    {
        private readonly IDataContextProvider dataContextProvider;
        private readonly IClock clock;

        public LocalSystemsInfoRepository(IDataContextProvider dataContextProvider, IClock clock)
        {
            this.dataContextProvider = dataContextProvider;
            this.clock = clock;
        }

        /// <summary>
        /// Removes and inserts the values in your database based on "systemsInfos". Missing values are removed, new are added and changed will update
        /// existing values.
        /// </summary>
        /// <param name="systemsInfos"></param>
        /// <returns>True if any changes were made.</returns>
        public bool Update(IList<SystemInfo> systemsInfos)
        {
            // Stays false for a null or empty list, so such input never touches the database; an
            // empty list does not clear the table.
            var changesMade = false;

            if (systemsInfos != null && systemsInfos.Any())
            {
                using (var db = dataContextProvider.GetNewDataContext())
                {
                    var existingSystemInfoEntities = db.LocalSystemsInfoEntities.ToList();
                    // Starts as every stored id. Each id matched below is removed, and whatever is
                    // left afterwards is deleted. For example, stored codes A, B and C with
                    // incoming A and C leave only B's id here.
                    var allSystemIds = existingSystemInfoEntities.Select(x => x.Id).ToList();

                    foreach (var systemInfo in systemsInfos)
                    {
                        // Incoming entries with code FM in any casing are skipped entirely. A
                        // stored FM row is therefore never matched, and its id stays in the
                        // removal list.
                        if (!string.Equals(systemInfo.Kode, "FM", StringComparison.OrdinalIgnoreCase))
                        {
                            // Only the rows loaded at the start are searched, so two incoming
                            // entries with the same new code each insert a row.
                            var existingSystemEntityInfo = existingSystemInfoEntities.FirstOrDefault(x => string.Equals(x.Code, systemInfo.Kode, StringComparison.OrdinalIgnoreCase));

                            if (existingSystemEntityInfo != null)
                            {
                                allSystemIds.Remove(existingSystemEntityInfo.Id);
                                // LastUpdated moves only when the name or version differs; an
                                // unchanged entry is kept without a write.
                                if (existingSystemEntityInfo.Name != systemInfo.Navn || existingSystemEntityInfo.Version != systemInfo.Versjon)
                                {
                                    existingSystemEntityInfo.LastUpdated = clock.Now;
                                    existingSystemEntityInfo.Name = systemInfo.Navn;
                                    existingSystemEntityInfo.Version = systemInfo.Versjon;
                                    changesMade = true;
                                }
                            }
                            else
                            {
                                changesMade = true;
                                db.LocalSystemsInfoEntities.InsertOnSubmit(new LocalSystemsInfoEntity()
                                {
                                    Code = systemInfo.Kode,
                                    CreateTime = clock.Now,
                                    Id = SequentialGuid.NewGuid(),
                                    Name = systemInfo.Navn,
                                    Version = systemInfo.Versjon,
                                    LastUpdated = clock.Now
                                });
                            }
                        }
                    }

                    if (allSystemIds.Any())
                    {
                        foreach (var existingSystemInfoEntity in existingSystemInfoEntities)
                        {
                            if (allSystemIds.Contains(existingSystemInfoEntity.Id))
                            {
                                changesMade = true;
                                db.LocalSystemsInfoEntities.DeleteOnSubmit(existingSystemInfoEntity);
                            }
                        }
                    }

                    // SubmitChanges runs only when something was queued or modified, so an
                    // unchanged list costs a single read.
                    if (changesMade)
                    {
                        db.SubmitChanges();
                    }
                }
            }

            return changesMade;
        }

        public List<SystemInfo> GetSystemInfos()
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                // Rows that have no LastUpdated report the clock's current time instead of null.
                return db.LocalSystemsInfoEntities.Select(systemInfo => new SystemInfo()
                {
                    Kode = systemInfo.Code,
                    Navn = systemInfo.Name,
                    SisteOppdatering = systemInfo.LastUpdated ?? clock.Now,
                    Versjon = systemInfo.Version
                }).ToList();
            }
        }
    }
}
