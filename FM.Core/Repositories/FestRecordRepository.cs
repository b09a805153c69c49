/*
 * Reads and writes typed records kept as XML rows, plus name/value link rows, through a data
 * context, and caches lookup results in dictionaries from a cache manager. Lookups by link hash
 * the value and join records to their links. Get, GetSingle and GetLatest check a cache, query on
 * a miss, then store the result under the lock. AddRecords writes record rows and link rows that
 * the lookups later match. DisableRecords and UpdateIsLatestFlag change only the IsActive and
 * IsLatest columns, so GetRecord and the latest-only query read those columns rather than the
 * stored XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.DocumentConverter;
using FM.Common.DataModel.Stds;
using FM.Core.Framework;
using FM.Core.Repositories.Impl;
using FM.Common.Framework;
using FM.Common.DataModel.M30.V2013_10_08;
using DfM = FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Core.Repositories
{
    public class FestRecordRepository<T> :
        IFestRecordRepository<T> where T : typeEnkeltoppforingFest
    {
        /// <summary>
        /// Filled on first use from the cache manager and kept for the life of this instance; keys
        /// are string tuples of link name and value.
        /// </summary>
        private IDictionary<object, IEnumerable<T>> getCache;
        /// <summary>
        /// Holds GetLatest results under the same link name and value keys, kept apart from Get's
        /// results.
        /// </summary>
        private IDictionary<object, IEnumerable<T>> getCacheForLatestRecords;
        /// <summary>
        /// Shared by Get(id), keyed by record type and id, and GetSingle, keyed by link name and
        /// value.
        /// </summary>
        private IDictionary<object, T> getSingleCache;
        private readonly IDataContextProvider dataContextProvider;
        private readonly ILinkBuilder linkBuilder;
        private readonly IFestCacheManager festCacheManager;
        private readonly IRootDocumentConverter documentConverter;
        /// <summary>
        /// Static in a generic class, so each T has its own lock, shared by all repositories of
        /// that T.
        /// </summary>
        private static readonly object padLock = new object();

        private IDictionary<object, IEnumerable<T>> GetCache
        {
            get { return getCache ?? (getCache = festCacheManager.GetCache<T>()); }
        }

        private IDictionary<object, IEnumerable<T>> GetCacheForLatestRecords
        {
            get { return getCacheForLatestRecords ?? (getCacheForLatestRecords = festCacheManager.GetCacheForLatestRecords<T>()); }
        }

        private IDictionary<object, T> GetSingleCache
        {
            get { return getSingleCache ?? (getSingleCache = festCacheManager.GetSingleCache<T>()); }
        }

        private static string RecordType
        {
            get { return typeof(T).Name; }
        }

        public FestRecordRepository(IDataContextProvider dataContextProvider, ILinkBuilder linkBuilder, IFestCacheManager festCacheManager, IRootDocumentConverter documentConverter)
        {
            this.dataContextProvider = dataContextProvider;
            this.linkBuilder = linkBuilder;
            this.festCacheManager = festCacheManager;
            this.documentConverter = documentConverter;
        }

        /// <summary>
        /// Looks up one record by id, trying the single cache first.
        /// </summary>
        public T Get(string id)
        {
            var db = dataContextProvider.GetNewDataContext();
            var recordType = RecordType;
            var key = new Tuple<string, string>(recordType, id);
            if (!GetSingleCache.TryGetValue(key, out T record))
            {
                // Ordering by IsActive descending puts active rows first, so the fallback helper
                // returns an active record when one exists.
                record = FirstRecordWithFallbackToInactiveOrNull
                    (db.FestRecordEntities
                       .Where(entity => entity.Type == recordType && entity.Id == id)
                       .OrderByDescending(entity => entity.IsActive));

                // Two callers can miss at once and both query; the ContainsKey check under the
                // lock keeps only the first result, while each caller returns the one it built
                // itself. A null result is stored too.
                lock (padLock)
                {
                    if (!GetSingleCache.ContainsKey(key))
                    {
                        GetSingleCache.Add(key, record);
                    }
                }
            }

            return record;
        }

        public IEnumerable<T> Get(string linkName, string value)
        {
            // Normalizing before building the key lets "abc" and "ABC" for an Id link share one
            // cache entry.
            value = FixValue(linkName, value);
            var key = new Tuple<string, string>(linkName, value);
            if (!GetCache.TryGetValue(key, out IEnumerable<T> records))
            {
                // ToList makes the cached list hold parsed records, so later hits skip the XML
                // parsing.
                records = GetEntities(linkName, value)
                             .Select(entity => GetRecord(entity))
                             .ToList();
                lock (padLock)
                {
                    if (!GetCache.ContainsKey(key))
                    {
                        GetCache.Add(key, records);
                    }
                }
            }

            return records;
        }

        public IEnumerable<T> GetLatest(string linkName, string value)
        {
            value = FixValue(linkName, value);
            var key = new Tuple<string, string>(linkName, value);

            // The type check runs before the cache lookup, so an unsupported T throws even when
            // the cache already holds an entry.
            if (typeof(T) != typeof(OppfLegemiddelMerkevare) && typeof(T) != typeof(OppfLegemiddelVirkestoff) && typeof(T) != typeof(OppfLegemiddelpakning) && typeof(T) != typeof(OppfHandelsvare))
                throw new ArgumentException("Getting latest records is only supported for merkevare, virkestoff, pakning or handelsvare");

            if (!GetCacheForLatestRecords.TryGetValue(key, out IEnumerable<T> records))
            {
                // Not materialized, unlike Get, so each enumeration of the cached sequence runs
                // GetRecord again and parses the XML into new objects.
                records = GetEntities(linkName, value, true).Select(entity => GetRecord(entity));
                lock (padLock)
                {
                    if (!GetCacheForLatestRecords.ContainsKey(key))
                    {
                        GetCacheForLatestRecords.Add(key, records);
                    }
                }
            }

            return records;
        }

        public T GetSingle(string linkName, string value)
        {
            value = FixValue(linkName, value);
            var key = new Tuple<string, string>(linkName, value);

            if (!GetSingleCache.TryGetValue(key, out T record))
            {
                // GetEntities has no ordering, so when several rows match, the first active one in
                // query order wins.
                record = FirstRecordWithFallbackToInactiveOrNull(GetEntities(linkName, value));
                lock (padLock)
                {
                    if (!GetSingleCache.ContainsKey(key))
                    {
                        GetSingleCache.Add(key, record);
                    }
                }
            }

            return record;
        }

        public IList<T> GetAllActiveRecords(FmDataContext db)
        {
            var recordType = RecordType;
            // Callers may pass their own context to reuse it; null opens a new one.
            if (db == null)
                db = dataContextProvider.GetNewDataContext();
            return db.FestRecordEntities
                    .Where(entity => entity.Type == recordType && entity.IsActive)
                    .Select(entity => GetRecord(entity)).ToList();
        }

		/// <summary>
		/// Returns the rows whose IsLatest flag is set, as last computed by UpdateIsLatestFlag.
		/// </summary>
		public IList<T> GetAllActiveAndLatestInactiveRecords()
		{
			var recordType = RecordType;
			var db = dataContextProvider.GetNewDataContext();
			return db.FestRecordEntities
				.Where(entity => entity.Type == recordType && entity.IsLatest.HasValue && entity.IsLatest.Value)
				.Select(entity => GetRecord(entity)).ToList();
		}

		public IList<T> GetAllRecords()
        {
            var recordType = RecordType;
            var db = dataContextProvider.GetNewDataContext();
            return db.FestRecordEntities
                     .Where(entity => entity.Type == recordType)
                     .Select(entity => GetRecord(entity)).ToList();
        }

        public void DisableRecords(IList<string> disabledRecordIds)
        {
            var recordType = RecordType;
            using (var db = dataContextProvider.GetNewDataContext())
            {
                // Ids are processed in groups from Chop, one update command per group.
                foreach (var group in FmDataContextBase.Chop(disabledRecordIds))
                {
                    // The placeholder text is spliced into the SQL while the ids and record type
                    // travel as parameters.
                    FmDataContextBase.GenerateInQueryPart(group, out string strParametersOfValuesList, out object[] parameterArrayOfValues, recordType);
                    // Only the IsActive column changes and the stored XML keeps its status, which
                    // is why GetRecord marks inactive rows itself.
                    db.ExecuteCommand("update dbo.FestRecords set IsActive=0 where [Type]={0} and IsActive=1 and Id in (" + strParametersOfValuesList + ")", parameterArrayOfValues);
                }
            }
        }

        public void AddRecords(IList<T> newRecords)
        {
            // An empty list returns early without opening a context.
            if (newRecords.Any())
            {
                var recordType = RecordType;
                using (var db = dataContextProvider.GetNewDataContext())
                {
                    // Lazy projection that BulkInsert enumerates; a record counts as active only
                    // when its status code is "A".
                    var recordEntities = newRecords.Select(record => new FestRecordEntity
                    {
                        Id = record.Id,
                        Type = recordType,
                        IsActive = record.Status.V == "A",
                        Registered = record.Tidspunkt,
                        Xml = record.Untyped.ToString(SaveOptions.DisableFormatting | SaveOptions.OmitDuplicateNamespaces)
                    });

                    db.FestRecordEntities.BulkInsert(recordEntities);

                    // Builds one link row per value of each object link. For example, a record
                    // with two links holding 1 and 3 values gives 4 rows.
                    var linkEntities = newRecords
                        .Select(record => new { record, objectLinks = linkBuilder.GetObjectLinks(record) })
                        .SelectMany(a => a.objectLinks, (a, link) => new { a, link })
                        .SelectMany(a => a.link.Values, (a, value) => new FestRecordLinkEntity
                        {
                            FestRecordId = a.a.record.Id,
                            Name = a.link.Name,
                            Value = value,
                            HashValue = HashHelper.CalculateSha256Hash(value)
                        })
                        .ToList();

                    db.FestRecordLinkEntities.BulkInsert(linkEntities);

                    // After large loads, statistics are refreshed for the two indexes that cover
                    // the type/id and name/value lookups.
                    if (newRecords.Count > 1000)
                    {
                        db.ExecuteCommand("UPDATE STATISTICS FestRecords IX_FestRecords_Type_Id");
                        db.ExecuteCommand("UPDATE STATISTICS FestRecordLinks IX_FestRecordLinks_Name_Value");
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes IsLatest for one type: first clears it on every row, then sets it on rows
        /// whose Registered equals the newest time among records of that type sharing the same
        /// value for linkName.
        /// </summary>
        public void UpdateIsLatestFlag(string recordType, string linkName)
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                db.ExecuteCommand("update dbo.FestRecords set IsLatest = 0 where [Type] = {0}", recordType);
                // For three records with link value X registered at t1 < t2 < t3, only the t3 row
                // is flagged. Rows tied on that newest time are all flagged, and rows with no link
                // of that name stay at 0.
                db.ExecuteCommand(@"update FestRecords
                      set IsLatest = 1
                      from FestRecords fr join FestRecordLinks frl on fr.Id = frl.FestRecordId
                      where fr.[Type] = {0}
                        and frl.Name = {1}
                        and fr.Registered = (select max(ifr.Registered)
                                             from FestRecords ifr join FestRecordLinks ifrl on ifr.Id = ifrl.FestRecordId 
                                             where ifr.[Type] = {0}
                                               and ifrl.Name = {1}
                                               and ifrl.Value = frl.Value)", recordType, linkName);
            }
        }

        /// <summary>
        /// Normalizes values the same way for cache keys and queries.
        /// </summary>
        private static string FixValue(string linkName, string value)
        {
            if (linkName == OppfLegemiddelproduktLinks.ProductId)
            {
                // Left-pads to six digits, so "123" becomes "000123"; values already six or more
                // characters long stay unchanged.
                return value.PadLeft(6, '0');
            }
            else if (linkName == OppfLegemiddelVirkestoffLinks.Id || linkName == OppfLegemiddelMerkevareLinks.Id)
            {
                return value.ToUpper();
            }

            return value;
        }

        private IEnumerable<FestRecordEntity> GetEntities(string linkName, string value, bool getOnlyLatest = false)
        {
            // Blank or whitespace values return an empty list without touching the database.
            if (string.IsNullOrWhiteSpace(value))
            {
                return new List<FestRecordEntity>();
            }
            var db = dataContextProvider.GetNewDataContext();
            db.ObjectTrackingEnabled = false;
            //the reason we remove object tracking instead of using detach is because we before had some perf issues related to deattach
            if (getOnlyLatest)
            {
                // Matching is on the SHA-256 hash of the value; ToList runs the compiled query
                // now, so callers get a list, not a live query.
                return GetLatestEntitiesPrecompiledQuery(db, linkName, HashHelper.CalculateSha256Hash(value))
                    .ToList();
            }

            return GetEntitiesPrecompiledQuery(db, linkName, HashHelper.CalculateSha256Hash(value))
                .ToList();
        }

        /// <summary>
        /// Each closed T gets its own compiled query, because the field is static in a generic
        /// class, and RecordType there is that T's name. Records are joined to their links through
        /// the navigation property.
        /// </summary>
        private static readonly Func<FmDataContext, string, string, IQueryable<FestRecordEntity>> GetEntitiesPrecompiledQuery =
                System.Data.Linq.CompiledQuery.Compile(
                    (FmDataContext db, string linkName, string value) =>
                        db.FestRecordEntities
                          .SelectMany(
                              entity => entity.FestRecordLinkEntities,
                              (entity, link) => new { entity, link })
                          .Where(a =>
                                 a.entity.Type == RecordType
                                 && a.link.Name == linkName
                                 && a.link.HashValue == value)
                          .Select(a => a.entity));

        private static readonly Func<FmDataContext, string, string, IQueryable<FestRecordEntity>> GetLatestEntitiesPrecompiledQuery =
                System.Data.Linq.CompiledQuery.Compile(
                    (FmDataContext db, string linkName, string value) =>
                        db.FestRecordEntities
                        .SelectMany(
                            entity => entity.FestRecordLinkEntities,
                            (entity, link) => new { entity, link })
                        .Where(a =>
                               a.entity.Type == RecordType
                               && a.link.Name == linkName
                               && a.link.HashValue == value
							   && a.entity.IsLatest == true)

                        .Select(a => a.entity));

        /// <summary>
        /// Returns the first active entity's record as soon as it is seen; otherwise the first
        /// inactive one, or null when there are none. For [inactive A, inactive B, active C] it
        /// returns C; for [inactive A, inactive B] it returns A. Only the chosen inactive entity's
        /// XML is parsed.
        /// </summary>
        private T FirstRecordWithFallbackToInactiveOrNull(IEnumerable<FestRecordEntity> entities)
        {
            T inactiveRecord = null;
            foreach (var entity in entities)
            {
                if (entity.IsActive)
                {
                    return GetRecord(entity);
                }
                else
                {
                    inactiveRecord = inactiveRecord ?? GetRecord(entity);
                }

            }
            return inactiveRecord;
        }

        private T GetRecord(FestRecordEntity entity)
        {
            // Parses the stored XML and converts it through the document converter into T.
            var xElement = XElement.Parse(entity.Xml);
            var record = ObjectRepositoryCastingSupport.TypeCastXElementToT<T>(((IDocumentConverter)documentConverter).ConvertDocument(xElement));
            if (!entity.IsActive)
            {
                // The IsActive column takes precedence over the status inside the XML, since
                // DisableRecords changes only the column.
                record.Status = (FM.Common.DataModel.Stds.CS)Oppforingsstatus.Inactive;
            }
            return record;
        }

    }
}
