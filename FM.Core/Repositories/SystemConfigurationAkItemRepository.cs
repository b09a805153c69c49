/*
 * Answers whether a medicine, given by ATC code or by active-ingredient ids or names, is
 * configured as a possible anticoagulant in SystemConfigurationAKItemEntities, and every answer is
 * false while AllowS15AKMode is off. GetValueFromCache loads the whole configured-item table once
 * and memoizes each id-and-type answer; ClearConfigurationCache drops both the table and the
 * answers. The name-based check first turns each ingredient name into an id through a compiled
 * query on medication search data, memoized in a second dictionary that ClearConfigurationCache
 * leaves untouched.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    public class SystemConfigurationAkItemRepository : ISystemConfigurationAkItemRepository
    {
        /// <summary>
        /// Both locks are static while the dictionaries are per instance, so every instance
        /// serializes on the same locks.
        /// </summary>
        private static readonly object cacheLock = new object();
        private static readonly object activeIngredientsLock = new object();
        /// <summary>
        /// Keyed "type|id", for example type 1 and id abc give "1|abc"; false answers are cached as
        /// well as true ones.
        /// </summary>
        private readonly IDictionary<string, bool> akConfigurationCache = new Dictionary<string, bool>();
        /// <summary>
        /// Maps ingredient name to id; a name with no match stores null, so misses are not queried
        /// again.
        /// </summary>
        private readonly IDictionary<string, string> activeIngredientsCache = new Dictionary<string, string>();
        private readonly IDataContextProvider dataContextProvider;
        private List<SystemConfigurationAKItemEntity> AllConfiguredAkItems { get; set; }
        private readonly IServerConfiguration serverConfiguration;

        /// <summary>
        /// Compiled once for the process: returns the ItemId of the first Substance search row
        /// whose NameFormStrength equals the name, or null.
        /// </summary>
        private static readonly Func<FmDataContext, string, string> virkestoffFromSearchDataPrecompiledQuery =
            CompiledQuery.Compile((FmDataContext db, string virkestoffName) =>
                db.MedicationSearchDatas.Where(
                    searchData => searchData.NameFormStrength == virkestoffName &&
                                  (int) searchData.ItemType == (int) MedicationSearchData.MedicationSearchDataType.Substance)
                    .Select(searchData => searchData.ItemId).FirstOrDefault());

        public SystemConfigurationAkItemRepository(IDataContextProvider dataContextProvider, IServerConfiguration serverConfiguration)
        {
            this.dataContextProvider = dataContextProvider;
            this.serverConfiguration = serverConfiguration;
        }

        /// <summary>
        /// Clears under cacheLock, so it cannot run while GetValueFromCache is reading or
        /// filling the same dictionary.
        /// </summary>
        public void ClearConfigurationCache()
        {
            lock (cacheLock)
            {
                akConfigurationCache.Clear();
                AllConfiguredAkItems = null;
            }
        }

        /// <summary>
        /// The table is loaded only on the first miss after a clear, so configuration rows added
        /// later are not seen until ClearConfigurationCache runs.
        /// </summary>
        private bool GetValueFromCache(string id, int type)
        {
            bool result;
            lock (cacheLock)
            {
                if (!akConfigurationCache.TryGetValue(string.Format("{0}|{1}", type, id), out result))
                {
                    if (AllConfiguredAkItems == null)
                    {
                        using (var db = dataContextProvider.GetNewDataContext())
                        {
                            AllConfiguredAkItems = db.SystemConfigurationAKItemEntities.ToList();
                        }
                    }

                    // Both Id and Type must match, so the same id under another type is a separate
                    // entry.
                    result = AllConfiguredAkItems.Any(x => x.Id == id && x.Type == type);
                    akConfigurationCache.Add(string.Format("{0}|{1}", type, id), result);
                }
            }
            return result;
        }

        /// <summary>
        /// Gets if item can be antocoagulant.
        /// Always uses cache.
        /// </summary>
        /// <param name="id">ATC or active ingredient id.</param>
        /// <param name="type">0 = ATC</param>
        public bool GetCanBeAntiCoagulant(string id, int type)
        {
            // A null or empty id returns false without touching the cache.
            return serverConfiguration.AllowS15AKMode && !string.IsNullOrEmpty(id) && GetValueFromCache(id, type);
        }

        /// <summary>
        /// Gets if this medicine can be anticoagulant.
        /// </summary>
        /// <param name="atc">medicine ATC</param>
        /// <param name="virkestoffs">medicine ingredient</param>
        /// <param name="isPreparation">if true, result is false</param>
        /// <returns>Boolean</returns>
        public bool GetCanBeAntiCoagulantByIds(string atc, IEnumerable<string> virkestoffs, bool isPreparation)
        {
            if (!(serverConfiguration.AllowS15AKMode) | isPreparation)
            {
                return false;
            }

            var result = false;
            if (atc != null && !string.IsNullOrEmpty(atc))
            {
                // The ATC code is checked as type 0; ingredient ids are consulted only when it
                // gives false.
                result = GetValueFromCache(atc, 0);
            }
            if (!result && virkestoffs != null && virkestoffs.Any())
            {
                // Any stops at the first ingredient id configured as type 1; empty ids are
                // skipped.
                result = virkestoffs.Any(x => !string.IsNullOrEmpty(x) && GetCanBeAntiCoagulant(x, 1));
            }
            return result;
        }

        /// <summary>
        /// Gets if this medicine can be anticoagulant. Takes input values as names instead of ids for fallback scenarios.
        /// </summary>
        /// <param name="atc">medicine ATC</param>
        /// <param name="virkestoffNames">medicine ingredient</param>
        /// <param name="isPreparation">if true, result is false</param>
        /// <returns>Boolean</returns>
        public bool GetCanBeAntiCoagulantByNames(string atc, IEnumerable<string> virkestoffNames, bool isPreparation)
        {
            if (!(serverConfiguration.AllowS15AKMode) | isPreparation)
            {
                return false;
            }

            // GetCanBeAntiCoagulant already returns false for a null or empty ATC code.
            var ret = GetCanBeAntiCoagulant(atc, 0);
            if (!ret && virkestoffNames != null && virkestoffNames.Any())
            {
                // We only need one data context instance
                using (var db = dataContextProvider.GetNewDataContext())
                {
                    // ForEach cannot break, so the !ret test makes the remaining names no-ops
                    // after the first match; all lookups share the one context.
                    virkestoffNames.ToList().ForEach(x =>
                    {
                        if (!ret)
                        {
                            var virkestoffUuid = GetActiveIngredientId(db, x);
                            if (!string.IsNullOrEmpty(virkestoffUuid))
                            {
                                ret = GetCanBeAntiCoagulant(virkestoffUuid, 1);
                            }
                        }
                    });
                }
            }

            return ret;
        }

        /// <summary>
        /// The context is used only on a cache miss; lookup and insert happen under one lock, so
        /// two callers cannot both add the same name.
        /// </summary>
        private string GetActiveIngredientId(FmDataContext db, string id)
        {
            string virkestoffUuid;
            lock (activeIngredientsLock)
            {
                if (!activeIngredientsCache.TryGetValue(id, out virkestoffUuid))
                {
                    virkestoffUuid = virkestoffFromSearchDataPrecompiledQuery(db, id);
                    activeIngredientsCache.Add(id, virkestoffUuid);
                }
            }
            return virkestoffUuid;
        }
    }
}
