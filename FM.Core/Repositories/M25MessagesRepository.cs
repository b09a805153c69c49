/*
 * Records and queries M25 messages (M251, M252, M253) for patients through LINQ to SQL, taking a
 * new data context from the provider in each method. Registration writes a message row plus one
 * item row for each entry whose Id parses as a Guid. The first registration of a message also
 * stores its XML as a document and may add a patient comment. A repeated M251 gets a non-original
 * copy row that points at the same document. Most reads pick the newest row by Timestamp under
 * some filter, then load the stored XML through the document repository. Latest-date lookups go
 * through a per-type cache that holds one patient per type and is cleared whenever a message of
 * that type is registered.
 */
namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Data.Linq;
    using System.Linq;
    using System.Xml.Linq;
    using FM.Common.DataModel;
    using FM.Common.DataModel.M251.V2013_10_08;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.Framework;
    using FM.Common.Utilities;
    using Impl;
    using M25 = FM.Common.DataModel.M25;
    using M252 = FM.Common.DataModel.M252;
    using M253 = FM.Common.DataModel.M253;

    public partial class M25MessagesRepository : IM25MessagesRepository
    {
        /// <summary>
        /// Every method asks this provider for a fresh data context, so each method's reads and
        /// SubmitChanges form their own unit of change.
        /// </summary>
        private readonly IDataContextProvider dataContextProvider;
        /// <summary>
        /// Supplies Now for RegisterM251Message's row timestamp and for patient message times;
        /// RegisterM25Message uses the message's GenDate instead.
        /// </summary>
        private readonly IClock clock;
        /// <summary>
        /// Used only by GetM25MessageDocument to load a stored message by its DocumentId.
        /// </summary>
        private readonly IDocumentRepository documentRepository;
        /// <summary>
        /// Static, so it is shared by every repository instance even though each instance has its
        /// own cache dictionary; GetMessageDate holds it while it reads and fills the cache,
        /// including the database load.
        /// </summary>
        private static readonly object cacheLock = new object();
        /// <summary>
        /// The cache key is the message type; each entry holds the patient it was loaded for, and
        /// is returned only for that patient.
        /// </summary>
        private readonly IDictionary<M25MessageType, Tuple<Guid, DateTime?>> messageDateCache = new Dictionary<M25MessageType, Tuple<Guid, DateTime?>>();

        public M25MessagesRepository(IDataContextProvider dataContextProvider, IClock clock, IDocumentRepository documentRepository)
        {
            this.dataContextProvider = dataContextProvider;
            this.clock = clock;
            this.documentRepository = documentRepository;
        }

        /// <summary>
        /// Newest timestamp of any row for the patient, whatever its type, direction or
        /// originality. The cast to DateTime? makes FirstOrDefault return null when there are no
        /// rows, instead of DateTime.MinValue.
        /// </summary>
        static private readonly Func<FmDataContext, Guid, DateTime?> GetDateOfLastM25ForPatientCompiledQuery = CompiledQuery.Compile((FmDataContext db, Guid patientId) =>
            (from x in db.M25MessageEntities
                where x.PatientId == patientId
                orderby x.Timestamp descending
                select (DateTime?) x.Timestamp).FirstOrDefault()
        );

        /// <summary>
        /// The type is a parameter, and GetMessageDate passes either M251 or M252; only original
        /// rows count, so copies added by AddM251MessageEntry never move this date.
        /// </summary>
        static private readonly Func<FmDataContext, Guid, int, DateTime?> GetDateOfLastM251ForPatientPrecompiledQuery = CompiledQuery.Compile((FmDataContext db, Guid patientId, int messageType) =>
            (from x in db.M25MessageEntities
                where x.PatientId == patientId && x.Type == messageType && x.IsOriginal
                orderby x.Timestamp descending
                select (DateTime?) x.Timestamp).FirstOrDefault()
        );

        /// <summary>
        /// Take(1) keeps only the single newest row for the patient, of any type, and then joins
        /// its item rows. If that newest row has no items, the result is empty even when older rows
        /// have some.
        /// </summary>
        static private readonly Func<FmDataContext, Guid, IQueryable<Guid>> GetLibIdsFromLatestPllForPatient = CompiledQuery.Compile((FmDataContext db, Guid patientId) =>
            from pll in db.M25MessageEntities.Where(x=>x.PatientId == patientId).OrderByDescending(x => x.Timestamp).Take(1)
             from item in db.M25MessageItemEntities
             where pll.Id == item.M25MessageId
             select item.ItemId
        );

        /// <summary>
        /// Outgoing is nullable; the comparison with false matches only rows stored as false, so
        /// rows whose direction is null are not counted here.
        /// </summary>
        static private readonly Func<FmDataContext, Guid, DateTime?> GetLastReceivedM251TimeCompiledQuery = CompiledQuery.Compile((FmDataContext db, Guid patientId) =>
               (from x in    db.M25MessageEntities
                where        x.PatientId == patientId && x.Outgoing == false && x.Type == (int)M25MessageType.M251
                orderby      x.Timestamp descending
                select       (DateTime?)x.Timestamp).FirstOrDefault()
        );

        /// <summary>
        /// Records an M251 at clock.Now, with no duplicate check and no document storage; the
        /// caller supplies documentId, which may be null. The message row, its items and the SentAt
        /// stamp on one pending outgoing patient message are all committed by one SubmitChanges.
        /// Only then is the cached M251 date dropped.
        /// </summary>
        public void RegisterM251Message(Guid? documentId, Guid patientId, MsgHead msgHead, bool outgoing)
        {
            FmDataContext dataContext = dataContextProvider.GetNewDataContext();

            var entity = new M25MessageEntity
            {
                DocumentId = documentId,
                Id = SequentialGuid.NewGuid(),
                PatientId = patientId,
                Timestamp = clock.Now,
                Type = (short)M25MessageType.M251,
                Outgoing = outgoing,
                MsgId = msgHead.MsgInfo.MsgId,
                IsOriginal = true,
                RefToParent = msgHead.MsgInfo.ConversationRef?.RefToParent
            };

            dataContext.M25MessageEntities.InsertOnSubmit(entity);

            var items = ExtractIdsFromM25(msgHead);
            // The items point at entity.Id, which was set above. ExtractIdsFromM25 is lazy, so the
            // message is parsed while InsertAllOnSubmit enumerates it; entries whose Id is not a
            // Guid produce no item row.
            dataContext.M25MessageItemEntities.InsertAllOnSubmit(items.Select(x => new M25MessageItemEntity { Id = SequentialGuid.NewGuid(), ItemId = x.Item1, ItemReseptId = x.Item2, M25MessageId = entity.Id }));

            // This query has no ordering, so when several unsent outgoing messages match, only one
            // of them gets SentAt, and which one is up to the database.
            var message = dataContext.PatientMessageEntities.FirstOrDefault(x => x.PatientId == patientId && !x.Seen && x.Outgoing && !x.SentAt.HasValue && !x.Deleted);
            if (message != null)
            {
                message.SentAt = clock.Now;
            }
            dataContext.SubmitChanges();
            // The entry is removed for whatever patient it held, so the next GetMessageDate call
            // for M251 queries the database again.
            messageDateCache.Remove(M25MessageType.M251);
        }

        /// <summary>
        /// Returns false when msgHead is null or the message was seen before, and true after
        /// storing it. A repeated M251 still gets a non-original copy row through
        /// AddM251MessageEntry before false is returned.
        /// </summary>
        public bool RegisterM25Message(Guid patientId, M25MessageType type, MsgHead msgHead, bool isForAsynch, bool outgoing)
        {
            if (msgHead == null)
            {
                return false;
            }

            // This is null when the message has no ConversationRef; HasBeenProcessedBefore then
            // skips its asynchronous branch.
            string refToParent = msgHead.MsgInfo.ConversationRef?.RefToParent;

            if (HasBeenProcessedBefore(msgHead.MsgInfo.MsgId, refToParent, patientId, type, isForAsynch))
            {
                if (type == M25MessageType.M251)
                {
                    AddM251MessageEntry(msgHead, patientId, outgoing);
                }
                return false;
            }

            FmDataContext dataContext = dataContextProvider.GetNewDataContext();

            // A new document id is generated for each first-time message, and the document row
            // below stores the full msgHead XML under this id.
            Guid dokumentId = SequentialGuid.NewGuid();

            // Timestamp is the message's GenDate, not the time of receipt, so every "newest" query
            // in this class orders these rows by generation date.
            var m25 = new M25MessageEntity
            {
                DocumentId = dokumentId,
                Id = SequentialGuid.NewGuid(),
                PatientId = patientId,
                Timestamp = msgHead.MsgInfo.GenDate,
                Outgoing = outgoing,
                Type = (short)type,
                MsgId = msgHead.MsgInfo.MsgId,
                IsOriginal = true,
                RefToParent = refToParent
            };

            // M252 and M251 map to their own names and any other type is stored as "M253"; for
            // example, M25MessageType.M253 gives "M253".
            dataContext.DocumentEntities.InsertOnSubmit(new DocumentEntity {Id = dokumentId, Data = msgHead.ToString(), Type = type == M25MessageType.M252 ? "M252" : type == M25MessageType.M251 ? "M251" : "M253" });
            dataContext.M25MessageEntities.InsertOnSubmit(m25);

            var items = ExtractIdsFromM25(msgHead);
            dataContext.M25MessageItemEntities.InsertAllOnSubmit(items.Select(x => new M25MessageItemEntity {Id = SequentialGuid.NewGuid(), ItemId = x.Item1, ItemReseptId = x.Item2, M25MessageId = m25.Id}));
            // The document, the message row and its items commit together here. The comment
            // registration below uses its own context and its own SubmitChanges, so the message is
            // already stored by the time that step runs.
            dataContext.SubmitChanges();

            // Each type reads its own version of LegemidlerIBruk, and only M251 passes isPll true.
            // When FindSingleDocument gives null, no comment is registered for that message.
            switch (type)
            {
                case M25MessageType.M251:
                    LegemidlerIBruk legemidler = msgHead.FindSingleDocument<LegemidlerIBruk>();
                    if (legemidler != null)
                    {
                        RegisterNewM25GeneralComment(patientId, legemidler.Merknad, true);
                    }
                    break;
                case M25MessageType.M252:
                    M252.V2013_10_08.LegemidlerIBruk l = msgHead.FindSingleDocument<M252.V2013_10_08.LegemidlerIBruk>();
                    if (l != null)
                    {
                        RegisterNewM25GeneralComment(patientId, l.Merknad, false);
                    }
                    break;
                case M25MessageType.M253:
                    M253.V2013_10_08.LegemidlerIBruk f = msgHead.FindSingleDocument<M253.V2013_10_08.LegemidlerIBruk>();
                    if (f != null)
                    {
                        RegisterNewM25GeneralComment(patientId, f.Merknad, false);
                    }
                    break;
            }
            // Dropping the cached date for this type makes the next GetMessageDate call read the
            // new row.
            messageDateCache.Remove(type);
            return true;
        }

        /// <summary>
        /// Only the first document type found is used, checked in the order M251, M252, M253. Each
        /// entry becomes an (Id, ReseptId) pair, and a pair is yielded only if its Id parses as a
        /// Guid; for example, an entry with Id "abc" is dropped while its neighbours are kept. This
        /// is an iterator, so the message is parsed again on each enumeration.
        /// </summary>
        private static IEnumerable<Tuple<Guid, string>> ExtractIdsFromM25(MsgHead m25Message)
        {
            // Collected into a list before parsing, so the three branches share one parsing loop.
            var collected = new List<Tuple<string, string>>();

            if (m25Message.ExistsSingleDocumentOfType<LegemidlerIBruk>())
            {
                LegemidlerIBruk lib = m25Message.FindSingleDocument<LegemidlerIBruk>();
                collected.AddRange(lib.EnkeltoppforingLIB.Select(x => new Tuple<string, string>(x.Id, x.ReseptId)));
            }
            else if (m25Message.ExistsSingleDocumentOfType<M252.V2013_10_08.LegemidlerIBruk>())
            {
                M252.V2013_10_08.LegemidlerIBruk lib = m25Message.FindSingleDocument<M252.V2013_10_08.LegemidlerIBruk>();
                collected.AddRange(lib.EnkeltoppforingLIB.Select(x => new Tuple<string, string>(x.Id, x.ReseptId)));
            }
            else if (m25Message.ExistsSingleDocumentOfType<M253.V2013_10_08.LegemidlerIBruk>())
            {
                M253.V2013_10_08.LegemidlerIBruk lib = m25Message.FindSingleDocument<M253.V2013_10_08.LegemidlerIBruk>();
                collected.AddRange(lib.EnkeltoppforingLIB.Select(x => new Tuple<string, string>(x.Id, x.ReseptId)));
            }

            foreach (Tuple<string, string> tuple in collected)
            {
                Guid id;
                // An Id that fails TryParse is skipped without an error, and ReseptId is passed
                // through unchanged as a string.
                if(Guid.TryParse(tuple.Item1, out id))
                {
                    yield return new Tuple<Guid, string>(id, tuple.Item2);
                }
            }
        }

        /// <summary>
        /// Runs in its own disposed context and commits once. When message has text, earlier unread
        /// incoming messages with exactly the same text are marked seen and the new one is added.
        /// Whatever the text, one sent but unseen outgoing message sent at or before now is marked
        /// seen.
        /// </summary>
        private void RegisterNewM25GeneralComment(Guid patientId, string message, bool isPll)
        {
            using (FmDataContext dataContext = dataContextProvider.GetNewDataContext())
            {

                DateTime creationDate = clock.Now;
                if (!string.IsNullOrEmpty(message))
                {
                    // Enumerating the query loads the matching rows into this context, so setting
                    // Seen on them is saved by the SubmitChanges below.
                    foreach (PatientMessageEntity unread in dataContext.PatientMessageEntities.Where(x => x.PatientId == patientId && !x.Seen && x.Message == message && !x.Deleted && !x.Outgoing))
                    {
                        unread.Seen = true;
                    }

                    // message is not empty here, so Seen is true only for whitespace-only text;
                    // for example, "  " is stored as already seen, while "x" is stored as unread.
                    dataContext.PatientMessageEntities.InsertOnSubmit(new PatientMessageEntity
                    {
                        Id = SequentialGuid.NewGuid(),
                        Created = creationDate,
                        Message = message,
                        PatientId = patientId,
                        Seen = string.IsNullOrWhiteSpace(message),
                        IsPllComment = isPll
                    });
                }

                // The filter uses creationDate, taken before the insert. Of the matching rows, the
                // one that sorts first by SeenAt is chosen, and this step runs even when message
                // is null or empty.
                var mostOldPendingOutgoingMessage = dataContext.PatientMessageEntities.Where(x => x.PatientId == patientId && !x.Seen && x.Outgoing && x.SentAt.HasValue && x.SentAt <= creationDate && !x.Deleted)
                    .OrderBy(x => x.SeenAt).FirstOrDefault();

                if (mostOldPendingOutgoingMessage != null)
                {
                    mostOldPendingOutgoingMessage.Seen = true;
                }

                dataContext.SubmitChanges();
            }
        }

        /// <summary>
        /// Finds the id of the newest M252 or M253 row, then returns that row's items as (ReseptId,
        /// ItemId) pairs.
        /// </summary>
        public List<Tuple<string, Guid>> GetLastM252OrM253ForPatient(Guid patientId)
        {
            FmDataContext dataContext = dataContextProvider.GetNewDataContext();

            var m25Id = (from x in dataContext.M25MessageEntities
                         where x.PatientId == patientId && (x.Type == (int)M25MessageType.M252 || x.Type == (int)M25MessageType.M253)
                         orderby x.Timestamp descending
                         select x.Id).FirstOrDefault();
            // FirstOrDefault over Guid ids yields Guid.Empty when no row matches, and that case
            // returns an empty list.
            if (m25Id != Guid.Empty)
            {
                return (from item in dataContext.M25MessageItemEntities
                        where item.M25MessageId == m25Id
                        select new Tuple<string, Guid>(item.ItemReseptId, item.ItemId)).ToList();
            }
            return new List<Tuple<string, Guid>>();
        }

        /// <summary>
        /// With a documentId, the row is looked up by document alone, without checking patientId or
        /// type. Copy rows share their original's DocumentId, so either row may come back. Without
        /// a documentId, the newest M251 for the patient is used, original or copy. Returns null
        /// when no row is found; M25Message is null when the row has no loadable document.
        /// </summary>
        public M25Item GetM251(Guid patientId, Guid? documentId = null)
        {
            M25Item m25Result = null;
            FmDataContext dataContext = dataContextProvider.GetNewDataContext();

            M25MessageEntity m25 = documentId.HasValue ? dataContext.M25MessageEntities.FirstOrDefault(x => x.DocumentId == documentId.Value) :
                (from x in dataContext.M25MessageEntities orderby x.Timestamp descending where x.PatientId == patientId && x.Type == (int) M25MessageType.M251 select x).FirstOrDefault();

            if (m25 != null)
            {
                XElement m25Message = GetM25MessageDocument(m25);
                m25Result = M25FromEntity(m25, m25Message);
            }
            return m25Result;
        }

        /// <summary>
        /// Only rows that have a document are matched; the patient is not considered, and an
        /// original and its copies share the MsgId, so any of them may be returned.
        /// </summary>
        public M25Item GetM25Message(string messageId)
        {
            M25Item m25Result = null;
            FmDataContext dataContext = dataContextProvider.GetNewDataContext();
            M25MessageEntity m25 = dataContext.M25MessageEntities.FirstOrDefault(x => x.MsgId == messageId && x.DocumentId != null);

            if (m25 != null)
            {
                XElement m25Message = GetM25MessageDocument(m25);
                m25Result = M25FromEntity(m25, m25Message);
            }
            return m25Result;
        }

        public DateTime? GetLastM25Time(Guid patientId)
        {
            FmDataContext dataContext = dataContextProvider.GetNewDataContext();

            return GetDateOfLastM25ForPatientCompiledQuery(dataContext, patientId);
        }

        /// <summary>
        /// A null DocumentId becomes Guid.Empty, and the stored short Type is cast back to the
        /// enum.
        /// </summary>
        private static M25Item M25FromEntity(M25MessageEntity m25, XElement m25Message)
        {
            return new M25Item
            {
                DocumentId = m25.DocumentId.GetValueOrDefault(),
                MessageId = m25.MsgId,
                MessageType = (M25MessageType) m25.Type,
                Timestamp = m25.Timestamp,
                M25Message = m25Message
            };
        }

        /// <summary>
        /// Goes through the cache, so the value comes from LoadM253LastGenDate only on a miss.
        /// </summary>
        public DateTime? GetGenDateOfLastM253ForPatient(Guid patientId)
        {
            return GetMessageDate(M25MessageType.M253, patientId);
        }

        /// <summary>
        /// Reads GenDate from the stored XML of the newest M253 row rather than from the row's
        /// Timestamp. Returns null when there is no M253 row, or when that newest row has no
        /// loadable document, even if an older row has one.
        /// </summary>
        private DateTime? LoadM253LastGenDate(Guid patientId)
        {
            DateTime? m253LastGenTime = null;
            FmDataContext dataContext = dataContextProvider.GetNewDataContext();

            M25MessageEntity m25 = (from x in dataContext.M25MessageEntities
                                    orderby x.Timestamp descending
                                    where x.PatientId == patientId && x.Type == (int)M25MessageType.M253
                                    select x).FirstOrDefault();

            if (m25 != null)
            {
                XElement m25Message = GetM25MessageDocument(m25);
                if (m25Message != null)
                {
                    var m253 = (MsgHead)m25Message;
                    if (m253 != null)
                    {
                        m253LastGenTime = m253.MsgInfo.GenDate;
                    }
                }
            }
            return m253LastGenTime;
        }


        /// <summary>
        /// Loads every matching timestamp, newest first, and returns the first one, or null when
        /// the list is empty; originals and copies both count.
        /// </summary>
        public DateTime? GetDateOfLastM252OrM253ForPatient(Guid patientId)
        {
            FmDataContext dataContext
                = dataContextProvider.GetNewDataContext();

            var m25Timestamps = (from x in dataContext.M25MessageEntities
                where x.PatientId == patientId && (x.Type == (int) M25MessageType.M252 || x.Type == (int) M25MessageType.M253)
                orderby x.Timestamp descending
                select x.Timestamp).ToList();

            return !m25Timestamps.Any() ? (DateTime?) null : m25Timestamps.First();
        }

        /// <summary>
        /// Earliest original M251 of either direction, because there is no Outgoing filter; returns
        /// null when the patient has none.
        /// </summary>
        public DateTime? GetDateOfFirstM251SentForPatient(Guid patientId)
        {
            FmDataContext dataContext = dataContextProvider.GetNewDataContext();

            var m251Timestamps = (from x in dataContext.M25MessageEntities
                where x.PatientId == patientId && x.Type == (int) M25MessageType.M251 && x.IsOriginal
                orderby x.Timestamp
                select x.Timestamp).ToList();

            return !m251Timestamps.Any() ? (DateTime?)null : m251Timestamps.First();
        }

        /// <summary>
        /// Each date goes through the cache; see the note on messageDateCache.
        /// </summary>
        public M25DatesInfo GetLastReceivedM25Dates(Guid patientId)
        {
            // Each date may load and replace the cache entry for its type. For M251 and M252, the
            // date is the newest original row of that type in either direction; for M253, it is
            // the GenDate read from the newest stored M253 document.
            return new M25DatesInfo()
            {
                LastM251Date = GetMessageDate(M25MessageType.M251, patientId),
                LastM252Date = GetMessageDate(M25MessageType.M252, patientId),
                LastM253Date = GetMessageDate(M25MessageType.M253, patientId),
            };
        }

        /// <summary>
        /// Looks only at the newest original M251 strictly before timestamp. If that row has no
        /// DocumentId the result is null, with no fallback to older rows. For example, with rows at
        /// 10:00 (no document) and 09:00 (with document), a call for 11:00 returns null.
        /// </summary>
        public M25Item GetPreviousM251(Guid patientId, DateTime timestamp)
        {
            M25Item m25Result = null;
            FmDataContext dataContext = dataContextProvider.GetNewDataContext();

            M25MessageEntity m25 = (from x in dataContext.M25MessageEntities
                                    orderby x.Timestamp descending
                                    where x.PatientId == patientId && x.Type == (int)M25MessageType.M251 && x.Timestamp < timestamp
                                          && x.IsOriginal
                                    select x).FirstOrDefault();
            if (m25 != null)
            {
                if (m25.DocumentId.HasValue)
                {

                    XElement m25Message = GetM25MessageDocument(m25);
                    m25Result = M25FromEntity(m25, m25Message);
                }
            }
            return m25Result;
        }

        /// <summary>
        /// Same rule as GetPreviousM251 but over every type: the newest original row before
        /// timeStamp is returned only if it has a DocumentId.
        /// </summary>
        public M25Item GetPreviousM25(Guid patientId, DateTime timeStamp)
        {
            M25Item m25Result = null;
            FmDataContext dataContext = dataContextProvider.GetNewDataContext();

            var m25 = (from x in dataContext.M25MessageEntities
                       where x.PatientId == patientId && x.Timestamp < timeStamp && x.IsOriginal
                       orderby x.Timestamp descending
                       select x).FirstOrDefault();
            if (m25 != null)
            {
                if (m25.DocumentId.HasValue)
                {
                    XElement m25Message = GetM25MessageDocument(m25);
                    m25Result = M25FromEntity(m25, m25Message);
                }
            }
            return m25Result;
        }

        /// <summary>
        /// Returns null when the row has no DocumentId, or when the load gives no tuple or no
        /// MsgHead; otherwise it returns the message's untyped XElement. The tuple's string part is
        /// not used.
        /// </summary>
        private XElement GetM25MessageDocument(M25MessageEntity message)
        {
            XElement m25Message = null;
            if (message.DocumentId.HasValue)
            {
                Tuple<string, MsgHead> m25Tuple = documentRepository.LoadByDocumentId<MsgHead>(message.DocumentId.Value);
                if (m25Tuple?.Item2 != null)
                {
                    m25Message = m25Tuple.Item2.Untyped;
                }
            }

            return m25Message;
        }

        /// <summary>
        /// The entry is stored as its XML text; each call adds a new row, even for an entry already
        /// stored.
        /// </summary>
        public void CreateM25DuplicatePrescription(Guid patientId, M25.V2013_10_08.EnkeltoppforingLIB enkeltoppforingLib)
        {
            FmDataContext dataContext = dataContextProvider.GetNewDataContext();

            dataContext.M25DuplicatePrescriptionEntities.InsertOnSubmit(new M25DuplicatePrescriptionEntity()
            {
                Id = SequentialGuid.NewGuid(),
                PatientId = patientId,
                EnkeltoppforingLIB = enkeltoppforingLib.ToString()
            });
            dataContext.SubmitChanges();
        }

        /// <summary>
        /// Queues every duplicate-prescription row for the patient; when there are none,
        /// SubmitChanges has nothing to write.
        /// </summary>
        public void DeleteM25DuplicatePrescriptionsForPatient(Guid patientId)
        {
            FmDataContext dataContext = dataContextProvider.GetNewDataContext();

            dataContext.M25DuplicatePrescriptionEntities.DeleteAllOnSubmit(dataContext.M25DuplicatePrescriptionEntities.Where(x => x.PatientId == patientId));
            dataContext.SubmitChanges();
        }

        /// <summary>
        /// Only original rows with a document, newest first. M25FromEntity runs on the loaded rows
        /// with a null document, so each item's M25Message is null and no documents are read.
        /// </summary>
        public IList<M25Item> GetAllM25MessagesForPatient(Guid patientId)
        {
            FmDataContext dataContext = dataContextProvider.GetNewDataContext();
            return (from message in dataContext.M25MessageEntities
                       orderby message.Timestamp descending
                       where message.PatientId == patientId && message.DocumentId != null && message.IsOriginal
                       select message).Select(m => M25FromEntity(m, null)).ToList();
        }

        public M25Item GetLatestM25MessageForPatient(Guid patientId, bool consideredProcessMessages, bool findM252)
        {
            FmDataContext dataContext = dataContextProvider.GetNewDataContext();
            // When findM252 is true only M252 rows match. When
            // it is false, both M251 and M252 match. Non-original copies count only when
            // consideredProcessMessages is set.
            M25MessageEntity m25 = (from message in dataContext.M25MessageEntities
                                    orderby message.Timestamp descending
                       where message.PatientId == patientId && message.DocumentId != null
                        && ((message.Type == (int)M25MessageType.M252) || (!findM252 && message.Type == (int)M25MessageType.M251))
                        && (message.IsOriginal || consideredProcessMessages)
                       select message).FirstOrDefault();
            // A matching row always has a DocumentId, but M25Message can still be null if the
            // document repository returns nothing.
            return m25 != null ? M25FromEntity(m25, GetM25MessageDocument(m25)) : null;
        }

        /// <summary>
        /// Returns null, not an empty list, when patientId is missing, there is no M251, its
        /// document is missing, or it has no M251 LegemidlerIBruk. Otherwise the result holds the
        /// entries whose Seponering is set, and it may be empty.
        /// </summary>
        public IList<EnkeltoppforingLIB> GetStoppedListFromLatestM251(Guid? patientId)
        {
            IList<EnkeltoppforingLIB> seponerteLegemidler = null;
            if (patientId.HasValue)
            {
                M25Item item = GetM251(patientId.Value);
                if (item != null && item.M25Message != null)
                {
                    var message = (MsgHead)item.M25Message;

                    LegemidlerIBruk legemidlerIBruk = message.ExistsSingleDocumentOfType<LegemidlerIBruk>() ? message.FindSingleDocument<LegemidlerIBruk>() : null;
                    if (legemidlerIBruk != null)
                    {
                        seponerteLegemidler = new List<EnkeltoppforingLIB>(legemidlerIBruk.EnkeltoppforingLIB.Where(e => e.Seponering != null));

                    }
                }
            }
            return seponerteLegemidler;
        }

        /// <summary>
        /// First, any row with this MsgId for the patient counts, whatever its type. Failing that,
        /// an asynchronous message with a RefToParent matches a row of this type whose MsgId is
        /// that RefToParent. Otherwise, a row of this type whose RefToParent equals msgId matches.
        /// For example, an asynchronous M252 with RefToParent "A" counts as processed if an M252
        /// row with MsgId "A" exists.
        /// </summary>
        public bool HasBeenProcessedBefore(string msgId, string refToParent, Guid patientId, M25MessageType type, bool isForAsynch)
        {
            FmDataContext dataContext = dataContextProvider.GetNewDataContext();
            bool processed = dataContext.M25MessageEntities.Any(x => x.MsgId == msgId && x.PatientId == patientId);
            if (!processed)
            {
                //For asynch messages, try MsgId with PatientID again, because this is now the actual M25 message ID.
                if (isForAsynch && !string.IsNullOrEmpty(refToParent))
                {
                    processed = dataContext.M25MessageEntities.Where(m25 => m25.PatientId == patientId && m25.MsgId == refToParent && m25.Type == (int)type).FirstOrDefault() != null;
                }
                else
                {
                    //Find M252 by RefToParent if patientId
                    processed = dataContext.M25MessageEntities.Where(m25 => m25.PatientId == patientId && m25.RefToParent == msgId && m25.Type == (int)type).FirstOrDefault() != null;
                }
            }

            return processed;
        }

        /// <summary>
        /// Adds a non-original M251 row that reuses the earlier row's DocumentId, so no second
        /// document is stored, and adds items extracted again from msgHead. If no row has this
        /// MsgId for the patient, for instance when HasBeenProcessedBefore matched through
        /// RefToParent, nothing is inserted. The M251 cache entry is dropped either way.
        /// </summary>
        private void AddM251MessageEntry(MsgHead msgHead, Guid patientId, bool outgoing)
        {
            FmDataContext dataContext = dataContextProvider.GetNewDataContext();

            string msgId = msgHead.MsgInfo.MsgId;
            M25MessageEntity oldMessage = dataContext.M25MessageEntities.FirstOrDefault(x => x.MsgId == msgId && x.PatientId == patientId);
            if (oldMessage != null)
            {
                var m25Id = SequentialGuid.NewGuid();
                dataContext.M25MessageEntities.InsertOnSubmit(new M25MessageEntity
                {
                    Id = m25Id,
                    PatientId = patientId,
                    Type = (int)M25MessageType.M251,
                    DocumentId = oldMessage.DocumentId,
                    MsgId = msgId,
                    Timestamp = msgHead.MsgInfo.GenDate,
                    Outgoing = outgoing,
                    IsOriginal = false,
                    RefToParent = msgHead.MsgInfo.ConversationRef?.RefToParent
                });

                var items = ExtractIdsFromM25(msgHead);
                dataContext.M25MessageItemEntities.InsertAllOnSubmit(items.Select(x => new M25MessageItemEntity { Id = SequentialGuid.NewGuid(), ItemId = x.Item1, ItemReseptId = x.Item2, M25MessageId = m25Id }));

                dataContext.SubmitChanges();
            }

            messageDateCache.Remove(M25MessageType.M251);
        }

        /// <summary>
        /// Uses the item navigation property across every M251 and M252 row of the patient,
        /// originals and copies alike. Distinct removes item ids that repeat between messages.
        /// </summary>
        public IList<Guid> LoadAllLibIdsFromPreviousM251AndM252(Guid patientId)
        {
            return (from m25 in dataContextProvider.GetNewDataContext().M25MessageEntities
                    from item in m25.M25MessageItemEntities
                    where m25.PatientId == patientId && (m25.Type == (int)M25MessageType.M251 || m25.Type == (int)M25MessageType.M252)
                    select item.ItemId
                ).Distinct().ToList();
        }

        /// <summary>
        /// Searches only the newest row for the patient, of any type, for an item with this
        /// ReseptId.
        /// </summary>
        public Guid? FindLibIdFromReseptId(Guid patientId, string reseptId)
        {
            FmDataContext dataContext = dataContextProvider.GetNewDataContext();
            var libmessage = dataContext.M25MessageEntities.Where(x => x.PatientId == patientId).OrderByDescending(x => x.Timestamp).Take(1);

            var libId = (from m25 in libmessage
                         from item in m25.M25MessageItemEntities
                         where m25.Id == item.M25MessageId && item.ItemReseptId == reseptId
                         select item).FirstOrDefault();

            // With no match, libId is null, so libId?.ItemId is null, which is not Guid.Empty, and
            // the cast gives null. A match whose ItemId is Guid.Empty also gives null.
            return libId?.ItemId == Guid.Empty ? null : (Guid?)libId?.ItemId;
        }

        /// <summary>
        /// Uses the newest M251, original or copy, and compares Id without regard to case, so "ABC"
        /// matches "abc". The first matching entry is converted with GetIdAsGuid. Returns null when
        /// there is no M251, no M251 document, or no match.
        /// </summary>
        public Guid? FindLibIdFromLastM251(Guid patientId, string libIdString)
        {
            M25Item item = GetM251(patientId);
            if (item != null && item.M25Message != null)
            {
                var message = (MsgHead) item.M25Message;
                LegemidlerIBruk legemidlerIBruk = message.ExistsSingleDocumentOfType<LegemidlerIBruk>() ? message.FindSingleDocument<LegemidlerIBruk>() : null;

                if( legemidlerIBruk != null && legemidlerIBruk.EnkeltoppforingLIB.Any( x => string.Compare( x.Id, libIdString, StringComparison.OrdinalIgnoreCase ) == 0 ) )
                {
                    return legemidlerIBruk.EnkeltoppforingLIB.First(x => string.Compare( x.Id, libIdString, StringComparison.OrdinalIgnoreCase) == 0).GetIdAsGuid();
                }
            }
            return null;
        }


        /// <summary>
        /// Returns null when there is no M252 with a document, when that document has no M252
        /// LegemidlerIBruk, or when no entry's Id matches without regard to case.
        /// </summary>
        public Guid? FindLibIdFromLastM252(Guid patientId, string libIdString)
        {
            // findM252 is true, so the newest M252 is fetched.
            M25Item item = GetLatestM25MessageForPatient(patientId, false, true);
            if (item != null)
            {
                var message = (MsgHead)item.M25Message;
                if (item.MessageType == M25MessageType.M252)
                {
                    M252.V2013_10_08.LegemidlerIBruk legemidlerIBruk = message.ExistsSingleDocumentOfType<M252.V2013_10_08.LegemidlerIBruk>() ? message.FindSingleDocument<M252.V2013_10_08.LegemidlerIBruk>() : null;

                    if(legemidlerIBruk != null && legemidlerIBruk.EnkeltoppforingLIB.Any(x => string.Compare( x.Id, libIdString, StringComparison.OrdinalIgnoreCase) == 0))
                    {
                        return legemidlerIBruk.EnkeltoppforingLIB.First(x => string.Compare( x.Id, libIdString, StringComparison.OrdinalIgnoreCase) == 0).GetIdAsGuid();
                    }
                }
            }
            return null;
        }

        
        public Guid? FindLibIdFromLastM253(Guid patientId, string libIdString)
        {
            // The newest original M253 with a stored document is fetched.
            FmDataContext dataContext = dataContextProvider.GetNewDataContext();
            M25MessageEntity m25 = (from x in dataContext.M25MessageEntities
                                    orderby x.Timestamp descending
                                    where x.PatientId == patientId && x.DocumentId != null && x.IsOriginal && x.Type == (int)M25MessageType.M253
                                    select x).FirstOrDefault();
            M25Item item = m25 != null ? M25FromEntity(m25, GetM25MessageDocument(m25)) : null;
            if (item != null)
            {
                var message = (MsgHead)item.M25Message;
                if (item.MessageType == M25MessageType.M253)
                {
                    M253.V2013_10_08.LegemidlerIBruk legemidlerIBruk = message.ExistsSingleDocumentOfType<M253.V2013_10_08.LegemidlerIBruk>() ? message.FindSingleDocument<M253.V2013_10_08.LegemidlerIBruk>() : null;

                    // Ids are matched without regard to case, as in FindLibIdFromLastM251, and the
                    // first match is converted with GetIdAsGuid.
                    if(legemidlerIBruk != null && legemidlerIBruk.EnkeltoppforingLIB.Any(x => string.Compare( x.Id, libIdString, StringComparison.OrdinalIgnoreCase) == 0))
                    {
                        return legemidlerIBruk.EnkeltoppforingLIB.First(x => string.Compare( x.Id, libIdString, StringComparison.OrdinalIgnoreCase) == 0).GetIdAsGuid();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Each type has a single cache slot holding one patient, so alternating patients cause
        /// reloads. For example, with M251 cached for patient A, a call for B loads B and
        /// overwrites the slot, and the next call for A queries again. A null date is cached as
        /// well, so "no message" is not queried again until a registration removes the entry. Types
        /// other than M251, M252 and M253 cache null.
        /// </summary>
        private DateTime? GetMessageDate(M25MessageType type, Guid patientId)
        {
            DateTime? result;
            lock (cacheLock)
            {
                Tuple<Guid, DateTime?> cached;
                if (messageDateCache.TryGetValue(type, out cached) && cached.Item1 == patientId)
                {
                    return cached.Item2;
                }

                result = null;
                if (type == M25MessageType.M251 || type == M25MessageType.M252)
                {
                    FmDataContext dataContext = dataContextProvider.GetNewDataContext();

                    // M252 goes through the same compiled query as M251 with its own type value,
                    // so only original rows decide its date.
                    result = GetDateOfLastM251ForPatientPrecompiledQuery(dataContext, patientId, (int) type);
                }
                else if (type == M25MessageType.M253)
                {
                    result = LoadM253LastGenDate(patientId);
                }
                // Written even when result is null, and it replaces any entry held for another
                // patient.
                messageDateCache[type] = Tuple.Create(patientId, result);
            }

            return result;
        }

        /// <summary>
        /// Like FindLibIdFromReseptId, this looks only at the newest row for the patient, of any
        /// type, and reports whether any of its items has this ReseptId.
        /// </summary>
        public bool LastM25HasReseptId(Guid patientId, string reseptId)
        {
            FmDataContext dataContext = dataContextProvider.GetNewDataContext();
            var libmessage = dataContext.M25MessageEntities.Where(x => x.PatientId == patientId).OrderByDescending(x => x.Timestamp).Take(1);

            var foundItem = (from m25 in libmessage
                                   from item in m25.M25MessageItemEntities
                                                     where m25.Id == item.M25MessageId && item.ItemReseptId == reseptId
                                                     select item).FirstOrDefault();
            return foundItem != null;
        }


        /// <summary>
        /// Takes the newest M251 with Outgoing true and its item ids. If that gives no items, it
        /// falls back to the newest original M251 whose Outgoing is null and whose MsgId appears in
        /// the message log. Returns (null, null) when neither step finds anything.
        /// </summary>
        public Tuple<DateTime?, List<Guid>> GetLastM251SentInfo(Guid patientId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var lastSentM251 = (from x in db.M25MessageEntities
                                where x.PatientId == patientId && x.Type == (int)M25MessageType.M251 && x.Outgoing == true
                                orderby x.Timestamp descending
                                select x).Take(1);
            var pill = (from m25 in lastSentM251
                        from item in m25.M25MessageItemEntities
                        where m25.Id == item.M25MessageId
                        select new { TimeStamp = m25.Timestamp, Guid = item.ItemId }).ToList();

            // pill is empty both when there is no sent M251 and when the newest one has no item
            // rows, so in either case the fallback runs.
            if(!pill.Any())
            {
                var libRegistrered = (from m25 in db.M25MessageEntities
                                      from ml in db.MessageLogEntities
                                      where m25.PatientId == patientId && m25.Type == (int)M25MessageType.M251 && m25.Outgoing == null
                                                                       && m25.IsOriginal && m25.MsgId == ml.MessageId
                                    select new { m25.Id, TimeStamp = m25.Timestamp }).OrderByDescending(x => x.TimeStamp).Take(1);
                // libRegistrered is a query and is never null; each FirstOrDefault here and below
                // runs it against the database again. Id is a Guid, so the check is true exactly
                // when a row exists.
                if( libRegistrered?.FirstOrDefault()?.Id != null)
                {
                    // Loads the item ids of the registered M251 that the fallback query found.
                    var libIds = (from m25 in db.M25MessageEntities.Where(x => x.Id == libRegistrered.FirstOrDefault().Id)
                                 from item in m25.M25MessageItemEntities
                                 where m25.Id == item.M25MessageId
                                 select new { TimeStamp = m25.Timestamp, Guid = item.ItemId }).ToList();
                    // The timestamp comes from the registered M251 itself, so it is set even when
                    // the message has no item rows.
                    return new Tuple<DateTime?, List<Guid>>(libRegistrered.FirstOrDefault()?.TimeStamp, libIds.Select(x=>x.Guid).ToList());
                }
                else
                {
                    // Both parts are null here, so callers get a null list rather than an empty
                    // one.
                    return new Tuple<DateTime?, List<Guid>>(null, null);                  
                }
            }

            // All rows in pill come from the single newest sent M251, so the first row's timestamp
            // is that message's timestamp.
            return new Tuple<DateTime?, List<Guid>>(pill?.FirstOrDefault()?.TimeStamp, pill.Select(x => x.Guid).ToList()); ;
        }



        /// <summary>
        /// Returns the item ids of the patient's newest row of any type, or an empty list when that
        /// row has no items.
        /// </summary>
        public List<Guid> GetLibIdsFromLastPll(Guid patientId)
        {
            var list = GetLibIdsFromLatestPllForPatient(dataContextProvider.GetNewDataContext(), patientId)?.ToList();
            return list ?? new List<Guid>();
        }

        /// <summary>
        /// Counts only incoming M251 rows, those with Outgoing stored as false; returns null when
        /// there are none.
        /// </summary>
        public DateTime? GetLastReceivedM251Time(Guid patientId)
        {
            FmDataContext dataContext = dataContextProvider.GetNewDataContext();

            return GetLastReceivedM251TimeCompiledQuery(dataContext, patientId);
        }
    }
}
