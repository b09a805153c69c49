/*
 * Caches the outcome of an M96 prescription query per patient in the database and rebuilds
 * VibItems from that cache later. SaveM96Messages records a session row, then queues one message
 * row per prescription, links to its delivery documents and its delivery summaries, plus any
 * document bodies not yet stored. The load methods read the patient's newest session that is not
 * marked invalid and rebuild items through documentRepository and vibItemBuilder. Freshness is
 * judged against clock.Now minus M95TimeoutMinutes. Most methods take a new data context from
 * dataContextProvider, so they share no state beyond the injected services.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds;
using FM.Common.Framework;
using FM.Common.Framework.Logging;
using FM.Common.Utilities;
using FM.Core.Businesslogic;
using FM.Core.Framework.Logging;
using FM.Core.Repositories.Impl;
using PQ = FM.Common.DataModel.Stds.PQ;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Stores and reads the cache through four kinds of rows keyed by session id and M1 document
    /// id: sessions, session messages, message-to-delivery links and delivery summaries. M1 and
    /// M6/M8 message bodies live in the shared DocumentEntities table and are referenced by id.
    /// </summary>
    public class M96CacheRepository : IM96CacheRepository
    {
        /// <summary>
        /// Supplies a new FmDataContext on each call; methods do not keep a context between calls.
        /// </summary>
        private readonly IDataContextProvider dataContextProvider;
        private readonly IClock clock;
        private readonly IUserInformation userInformation;
        private readonly IDocumentRepository documentRepository;
        private readonly IVibItemBuilder vibItemBuilder;
        private readonly IServerConfiguration serverConfiguration;
        private readonly ILog log;
        private readonly IPatientRepository patientRepository;

        /// <summary>
        /// Only stores the collaborators; no database work happens until a method is called.
        /// </summary>
        public M96CacheRepository(IDataContextProvider dataContextProvider,
            IClock clock,
            IUserInformation userInformation,
            IDocumentRepository documentRepository,
            IVibItemBuilder vibItemBuilder,
            IServerConfiguration serverConfiguration,
            ILog log,
            IPatientRepository patientRepository)
        {
            this.dataContextProvider = dataContextProvider;
            this.clock = clock;
            this.userInformation = userInformation;
            this.documentRepository = documentRepository;
            this.vibItemBuilder = vibItemBuilder;
            this.serverConfiguration = serverConfiguration;
            this.log = log;
            this.patientRepository = patientRepository;
        }
        /// <summary>
        /// Saves one query result under sessionId. The session row is created only if no row with
        /// that id exists yet. A later call with the same id reuses the row unchanged, so its
        /// IncludedM25 and RefNumbers keep their first values. Message, delivery and summary rows
        /// are then added for both prescription lists.
        /// </summary>
        public void SaveM96Messages(IList<VibItem> prescriptions, Guid sessionId, Guid patientId, bool includedM25, IList<VibItem> prescriptionsNotOnlyInRf, IEnumerable<string> idsFromM96, IList<string> refNumbers)
        {
            var db = dataContextProvider.GetNewDataContext();

            // The precompiled query is used so that repeated session lookups skip LINQ
            // translation.
            var session = GetSessionPrecompiledQuery(db, sessionId).FirstOrDefault();
            if (session == null)
            {
                session = new M96SessionEntity
                {
                    CreatedBy = userInformation.UserId,
                    CreatedDate = clock.Now,
                    PatientId = patientId,
                    SessionID = sessionId,
                    IncludedM25 = includedM25,
                    RefNumbers = refNumbers != null ? string.Join(",", refNumbers) : null,
                    IsInvalid = false
                };
                db.M96SessionEntities.InsertOnSubmit(session);
                // The session row is submitted on its own first, before any message rows that
                // refer to its SessionID are inserted.
                db.SubmitChanges();
            }

            // When both lists are null or empty, only the session row is written.
            if ((prescriptions != null && prescriptions.Count > 0) || (prescriptionsNotOnlyInRf != null && prescriptionsNotOnlyInRf.Count > 0))
            {
                var newM1Documents = new List<DocumentEntity>();
                var newM96Sessions = new List<M96SessionMessageEntity>();
                var newM96Deliveries = new List<M96SessionMessageDeliveryEntity>();
                var newM96DeliverySummaries = new List<M96SessionDeliverySummaryEntity>();

                // The first list is saved with OnlyInRf set to true and the second with false.
                // Both calls fill the same four lists, so everything is written in a single batch
                // afterwards.
                PrepareEntities(prescriptions,
                                sessionId,
                                db,
                                newM1Documents,
                                newM96Sessions,
                                newM96Deliveries,
                                newM96DeliverySummaries,
                                true,
                                idsFromM96);

                PrepareEntities(prescriptionsNotOnlyInRf,
                                sessionId,
                                db,
                                newM1Documents,
                                newM96Sessions,
                                newM96Deliveries,
                                newM96DeliverySummaries,
                                false,
                                idsFromM96);
                
                // Documents are inserted before the message, delivery and summary rows that refer
                // to them, and a final SubmitChanges flushes the context.
                db.DocumentEntities.BulkInsert(newM1Documents);
                db.M96SessionMessageEntities.BulkInsert(newM96Sessions);
                db.M96SessionMessageDeliveryEntities.BulkInsert(newM96Deliveries);
                db.M96SessionDeliverySummaryEntities.BulkInsert(newM96DeliverySummaries);
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Turns VibItems into new rows and appends them to the lists the caller passes in, without
        /// writing anything itself. Duplicates are checked only against rows already in the
        /// database, through the precompiled queries. An item whose RfId is not a Guid, or a
        /// delivery whose Id is not a Guid, is traced and skipped instead of being saved.
        /// </summary>
        private void PrepareEntities(IList<VibItem> prescriptions,
                                     Guid sessionId,
                                     FmDataContext db,
                                     List<DocumentEntity> newM1Documents,
                                     List<M96SessionMessageEntity> newM96Sessions,
                                     List<M96SessionMessageDeliveryEntity> newM96Deliveries,
                                     List<M96SessionDeliverySummaryEntity> newM96DeliverySummaries,
                                     bool onlyInRf,
                                     IEnumerable<string> idsFromM96)
        {
            // The ids are lowercased once here. Guid.ToString gives lowercase hex, so an
            // upper-case id in idsFromM96 still matches its prescription.
            var lowerCaseIdsFromM96 = idsFromM96.Select(x => x.ToLower()).ToList();
            // A null list is treated as empty, which lets SaveM96Messages pass either list without
            // checking it.
            foreach (var vibItem in prescriptions ?? Enumerable.Empty<VibItem>())
            {
                Guid documentId;
                if (Guid.TryParse(vibItem.RfId, out documentId))
                {
                    // An existing message row for this session and M1 only suppresses a second
                    // message row. Its deliveries and summaries below are still processed.
                    var m96Rec = GetM1PrecompiledQuery(db, sessionId, documentId).FirstOrDefault();
                    if (m96Rec == null)
                    {
                        // The document table is shared across sessions, so a body stored earlier
                        // is not inserted again; only the session rows refer to it.
                        var dbRec = GetDocumentPrecompiledQuery(db, documentId).FirstOrDefault();
                        if (dbRec == null)
                        {
                            newM1Documents.Add(new DocumentEntity
                            {
                                Id = documentId,
                                Data = vibItem.M1ConvertedClone.ToString(),
                                Type = "M1"
                            });
                        }

                        // FromM96 marks prescriptions whose id came back in the M96 answer.
                        // LoadM96CacheVibItems uses it to choose rows when onlyInRf is false.
                        var fromM96 = lowerCaseIdsFromM96.Contains(documentId.ToString().ToLower());

                        newM96Sessions.Add(new M96SessionMessageEntity
                        {
                            M1DocumentId = documentId,
                            SessionId = sessionId,
                            ReseptStatus = vibItem.ReseptStatus.V,
                            OnlyInRf = onlyInRf,
                            FromM96 = fromM96,
                            TilbakekallingStatus = vibItem.NotRecalledInRF
                        });

                    }

                    // Delivery links are checked per combination of M6 id, session and M1. The
                    // same M6 document linked to another prescription or session still gets its
                    // own link row.
                    if (vibItem.DeliveryInfo != null && vibItem.DeliveryInfo.M6Items != null && vibItem.DeliveryInfo.M6Items.Count > 0)
                    {
                        foreach (var m6Item in vibItem.DeliveryInfo.M6Items)
                        {
                            Guid m6DocumentId;
                            if (Guid.TryParse(m6Item.Id, out m6DocumentId))
                            {
                                var m96DelRec = GetM6DocumentPrecompiledQuery(db, m6DocumentId, sessionId, documentId).FirstOrDefault();
                                if (m96DelRec == null)
                                {
                                    // As with M1 bodies, an M6 body already stored is only linked,
                                    // not inserted again.
                                    var dbRec = GetDocumentPrecompiledQuery(db, m6DocumentId).FirstOrDefault();
                                    if (dbRec == null)
                                    {
                                        newM1Documents.Add(new DocumentEntity
                                        {
                                            Id = m6DocumentId,
                                            Data = m6Item.MessageClone.ToString(),
                                            Type = "M6"
                                        });
                                    }

                                    newM96Deliveries.Add(new M96SessionMessageDeliveryEntity
                                    {
                                        M1DocumentId = documentId,
                                        M6DocumentId =
                                            m6DocumentId,
                                        SessionId =
                                            sessionId
                                    });
                                }
                            }
                            else
                            {
                                // The trace passes true to mark that the delivery id failed to
                                // parse. It includes the delivery message text, or an empty string
                                // when the delivery has no message.
                                log.Trace(new M96PrescriptionCannotBeSaved(vibItem.RfId, m6Item.Id, vibItem.PatientId.ToString(), true, m6Item.Message != null ? m6Item.Message.Value : string.Empty), false);
                            }
                        }
                    }

                    if (vibItem.DeliverySummaries != null && vibItem.DeliverySummaries.Count > 0)
                    {
                        // Summaries are appended without an existence check, unlike messages and
                        // deliveries, so each call adds a new set of summary rows with new ids.
                        newM96DeliverySummaries.AddRange(vibItem.DeliverySummaries.Select(deliveryInfo => CreateSummaryEntityFromSummary(sessionId, documentId, deliveryInfo)));
                    }

                }
                else
                {
                    // The trace passes false to mark that the prescription id itself failed to
                    // parse, with the converted M1 text or an empty string.
                    log.Trace(new M96PrescriptionCannotBeSaved(vibItem.RfId, vibItem.Id.ToString(), vibItem.PatientId.ToString(), false, vibItem.M1ConvertedClone != null ? vibItem.M1ConvertedClone.Untyped.ToString() : string.Empty), false);
                }
            }
        }

        /// <summary>
        /// Maps a delivery summary to a row with a new sequential Guid as key. A missing
        /// PackingSize leaves both PackageSizeValue and PackageSizeUnit null; otherwise the double
        /// value is cast to decimal.
        /// </summary>
        private static M96SessionDeliverySummaryEntity CreateSummaryEntityFromSummary(Guid sessionId, Guid documentId,
                                                                                      DeliverySummaryInfo deliveryInfo)
        {
            return new M96SessionDeliverySummaryEntity
                       {
                           Id = SequentialGuid.NewGuid(),
                           SessionId = sessionId,
                           M1DocumentId = documentId,
                           Varenr = deliveryInfo.VareNr,
                           Name = deliveryInfo.Name,
                           PackageSizeValue = deliveryInfo.PackingSize == null ? null : (decimal?) deliveryInfo.PackingSize.V,
                           PackageSizeUnit = deliveryInfo.PackingSize == null ? null : deliveryInfo.PackingSize.U,
                           DeliveredPackagesTotal = deliveryInfo.DeliveredPackagesTotal,
                           DeliveredPackagesLast = deliveryInfo.DeliveredPackagesLast,
                           TimeOfLastDelivery = deliveryInfo.TimeOfLastDelivery,
                           GenDate = deliveryInfo.GenDate
                       };
        }

        /// <summary>
        /// Reverses CreateSummaryEntityFromSummary. PackingSize is rebuilt only when both parts are
        /// present: a stored value 10 with unit "" or whitespace yields a null PackingSize, not a
        /// quantity without a unit.
        /// </summary>
        private static DeliverySummaryInfo CreateSummaryFromEntity(M96SessionDeliverySummaryEntity entity)
        {
            return new DeliverySummaryInfo
                       {
                           VareNr = entity.Varenr,
                           Name = entity.Name,
                           PackingSize = entity.PackageSizeValue == null || String.IsNullOrWhiteSpace(entity.PackageSizeUnit) ? null : new PQ { V = (double?)entity.PackageSizeValue, U = entity.PackageSizeUnit },
                           DeliveredPackagesTotal = entity.DeliveredPackagesTotal,
                           DeliveredPackagesLast = entity.DeliveredPackagesLast,
                           TimeOfLastDelivery = entity.TimeOfLastDelivery,
                           GenDate = entity.GenDate
                       };
        }

        /// <summary>
        /// Item1 tells whether the patient has a valid session inside the timeout window, and Item2
        /// gives that newest session's IncludedM25. With no such session both are false.
        /// </summary>
        public Tuple<bool, bool> HasCachedM96(Guid patientId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var limit = clock.Now;
            // With M95TimeoutMinutes 30 and clock.Now 12:00, the limit becomes 11:30 and a session
            // created at 11:45 counts. When the setting is zero or negative, the limit stays at
            // clock.Now itself.
            if (serverConfiguration.M95TimeoutMinutes > 0)
            {
                limit = limit.AddMinutes(-1 * serverConfiguration.M95TimeoutMinutes);
            }
            var sessions =
                from s in db.M96SessionEntities
                where s.PatientId == patientId && !s.IsInvalid.GetValueOrDefault(false) &&
                      s.CreatedDate >= limit
                orderby s.CreatedDate descending
                select s;

            var session = sessions.FirstOrDefault();

            if (session == null)
            {
                return new Tuple<bool, bool>(false, false);
            }

            return new Tuple<bool, bool>(true, session.IncludedM25);
        }

        /// <summary>
        /// Returns the creation time of the patient's newest session that is not invalidated,
        /// regardless of the timeout window. LoadPrescriptionAndDeliveryInfoForM1 passes this value
        /// on as the session date.
        /// </summary>
        public DateTime? LastKnownM96Query(Guid patientId)
        {
            var db = dataContextProvider.GetNewDataContext();

            var sessions =
                from s in db.M96SessionEntities
                where s.PatientId == patientId && !s.IsInvalid.GetValueOrDefault(false)
                orderby s.CreatedDate descending
                select s.CreatedDate;

            return sessions.FirstOrDefault();
        }

        /// <summary>
        /// Rebuilds the cached VibItems of the patient's newest valid session and returns null when
        /// there is none. The session must fall inside the timeout window unless ignoreTimeout is
        /// true. onlyInRf chooses between rows saved as RF-only and rows marked FromM96.
        /// </summary>
        public M96CacheResult LoadM96CacheVibItems(Guid patientId, bool ignoreTimeout, bool onlyInRf, IList<string> reseptIds = null)
        {
            var vibItems = new List<VibItem>();

            var db = dataContextProvider.GetNewDataContext();

            var limit = clock.Now;
            if (serverConfiguration.M95TimeoutMinutes > 0)
            {
                limit = limit.AddMinutes(-1 * serverConfiguration.M95TimeoutMinutes);
            }
            var sessions =
                from s in db.M96SessionEntities
                where s.PatientId == patientId && !s.IsInvalid.GetValueOrDefault(false) && (s.CreatedDate >= limit || ignoreTimeout)
                orderby s.CreatedDate descending
                select s;

            // Only the three needed columns are fetched; FirstOrDefault picks the newest because
            // of the descending order.
            var session = sessions.Select(x => new { SessionID = x.SessionID, IncludedM25 = x.IncludedM25, RefNumbers = x.RefNumbers }).FirstOrDefault();
            if (session == null)
            {
                return null;
            }

            var query = from sessionMessage in db.M96SessionMessageEntities
                        where sessionMessage.SessionId == session.SessionID
                        select sessionMessage;

            var sessionMessages = query.ToList();

            // The reseptIds filter compares against Guid.ToString output, which is lowercase, so
            // ids must be given in that form to match. A null or empty reseptIds keeps every
            // message.
            if (sessionMessages != null && reseptIds != null && reseptIds.Any())
            {
                sessionMessages = sessionMessages.Where(x => reseptIds.Contains(x.M1DocumentId.ToString())).ToList();
            }

            foreach (var sessionMessage in sessionMessages)
            {
                // A row with both OnlyInRf and FromM96 set is returned in either mode; a row with
                // neither is never returned.
                if ((onlyInRf && sessionMessage.OnlyInRf) || (!onlyInRf && sessionMessage.FromM96))
                {
                    var vibItem = CreateVibItemFromM96SessionMessage(sessionMessage, patientId);

                    // Messages whose M1 document can no longer be loaded produce null and are left
                    // out of the result.
                    if (vibItem != null)
                    {
                        vibItems.Add(vibItem);
                    }
                }
            }

            return new M96CacheResult
                       {
                           SessionId = session.SessionID,
                           VibItems = vibItems,
                           IncludedM25 = session.IncludedM25,
                           RefNumbers = session.RefNumbers == null ? null : session.RefNumbers.Split(',').Distinct().ToList()
                       };
        }



        /// <summary>
        /// Reads the summaries stored for one prescription in one session through its own data
        /// context and converts each with CreateSummaryFromEntity. The result is an empty list when
        /// none exist.
        /// </summary>
        private IEnumerable<DeliverySummaryInfo> LoadDeliverySummaries(Guid sessionId, Guid m1DocumentId)
        {
            var db = dataContextProvider.GetNewDataContext();

            var deliverySummaryQuery = from d in db.M96SessionDeliverySummaryEntities
                                       where d.SessionId == sessionId && d.M1DocumentId == m1DocumentId
                                       select d;

            var deliverySummaries = deliverySummaryQuery.Select(e => CreateSummaryFromEntity(e)).ToList();

            return deliverySummaries;
        }

        /// <summary>
        /// Loads every delivery document linked to the prescription in the session and returns
        /// their untyped XML. Links whose document is missing or has no parsed message are skipped.
        /// </summary>
        private IEnumerable<XElement> LoadM1Deliveries(Guid sessionId, Guid m1DocumentId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var deliveriesQuery = from m in db.M96SessionMessageDeliveryEntities
                                  where m.SessionId == sessionId && m.M1DocumentId == m1DocumentId
                                  select m.M6DocumentId;

            var deliveries = new List<XElement>();

            var deliveryIds = deliveriesQuery.ToList();
            foreach (Guid id in deliveryIds)
            {
                var delivery = documentRepository.LoadByDocumentId<MsgHead>(id);

                if (delivery != null && delivery.Item2 != null && delivery.Item2.Untyped != null)
                {
                    deliveries.Add(delivery.Item2.Untyped);
                }
            }

            return deliveries;
        }

        /// <summary>
        /// Judges whether the stored delivery documents account for everything the stored summaries
        /// report. M6 and M8 reports are fed into an M97Response with their generation date; other
        /// message types linked to the prescription are ignored. The response is then compared with
        /// the summaries and the session date.
        /// </summary>
        private bool? AreM1DeliveryDetailsComplete(Guid sessionId, Guid m1DocumentId, DateTime? sessionDate)
        {
            var db = dataContextProvider.GetNewDataContext();
            var deliveriesQuery = from m in db.M96SessionMessageDeliveryEntities
                                  where m.SessionId == sessionId && m.M1DocumentId == m1DocumentId
                                  select m.M6DocumentId;
            var deliveryIds = deliveriesQuery.ToList();

            var response = new M97Response();

            foreach (Guid id in deliveryIds)
            {
                var delivery = documentRepository.LoadByDocumentId<MsgHead>(id);

                if (delivery != null && delivery.Item2 != null && delivery.Item2.Untyped != null)
                {
                    var delHead = delivery.Item2;
                    // A missing MsgInfo gives a null generation date, which is passed on to
                    // AddDetails unchanged.
                    DateTime? genDate = delHead.MsgInfo == null ? (DateTime?)null : delHead.MsgInfo.GenDate;
                    if (delivery.Item2.MessageClassType == CodingSystems.MessageType.MessageTypeM6())
                    {
                        var m6Message = delHead.FindSingleDocument<FM.Common.DataModel.M6.V2013_10_08.UtleveringsrapportRekvirent>();
                        response.AddDetails(m6Message, genDate);
                    }
                    else if (delHead.MessageClassType == CodingSystems.MessageType.MessageTypeM8())
                    {
                        var m8Message = delHead.FindSingleDocument<FM.Common.DataModel.M8.V2013_10_08.UtleveringsrapportFastlege>();
                        response.AddDetails(m8Message, genDate);
                    }
                }
            }

            // The summaries are read through a separate data context, after all delivery documents
            // have been added.
            response.CompareToSummaries(LoadDeliverySummaries(sessionId, m1DocumentId), sessionDate);

            return response.IsComplete;
        }

        /// <summary>
        /// Deletes session rows created before the given date. This code deletes only
        /// M96SessionEntities rows; message, delivery and summary rows are not touched here.
        /// </summary>
        public void ClearAllSessions(DateTime date)
        {
            var db = dataContextProvider.GetNewDataContext();
            var sessionsQuery = from session in db.M96SessionEntities
                                where session.CreatedDate < date
                                select session;

            var sessions = sessionsQuery.ToList();

            db.M96SessionEntities.DeleteAllOnSubmit(sessions);
            db.SubmitChanges();
        }

        /// <summary>
        /// Updates the status on every message row for this M1 id, across all sessions and
        /// patients, in one submit.
        /// </summary>
        public void UpdateM96CacheItemStatus(Guid id, string newStatus, bool tilbakekallingStatus)
        {
            var db = dataContextProvider.GetNewDataContext();
            var messageQuery = from m in db.M96SessionMessageEntities
                               where m.M1DocumentId == id
                               select m;

            var messages = messageQuery.ToList();
            foreach (var message in messages)
            {
                message.ReseptStatus = newStatus;
                message.TilbakekallingStatus = tilbakekallingStatus;
            }
            db.SubmitChanges();
        }

        /// <summary>
        /// Removes cached message rows for the given M1 ids, together with their delivery links and
        /// summaries. The ids are matched as Guid strings, so they must be in lowercase form.
        /// Nothing is deleted when messageIds is null or no message row matches, even if stray
        /// delivery or summary rows exist. Session rows and stored documents are kept.
        /// </summary>
        public void RemoveCachedMessages(IEnumerable<string> messageIds)
        {
            if (messageIds != null)
            {
                var db = dataContextProvider.GetNewDataContext();
                var messogesToDelQuery = from m in db.M96SessionMessageEntities
                                         where m.M1DocumentId != null && messageIds.Contains(m.M1DocumentId.ToString())
                                         select m;

                var messagesToDelete = messogesToDelQuery.ToList();
                if (messagesToDelete.Count > 0)
                {
                    var deliveriesQuery = from d in db.M96SessionMessageDeliveryEntities
                                          where d.M1DocumentId != null && messageIds.Contains(d.M1DocumentId.ToString())
                                          select d;

                    var deliveriesToDelete = deliveriesQuery.ToList();
                    if (deliveriesToDelete.Count > 0)
                        db.M96SessionMessageDeliveryEntities.DeleteAllOnSubmit(deliveriesToDelete);

                    var deliveryInfoQuery = from s in db.M96SessionDeliverySummaryEntities
                                            where s.M1DocumentId != null && messageIds.Contains(s.M1DocumentId.ToString())
                                            select s;

                    var deliveryInfoToDelete = deliveryInfoQuery.ToList();
                    if (deliveryInfoToDelete.Count > 0)
                        db.M96SessionDeliverySummaryEntities.DeleteAllOnSubmit(deliveryInfoToDelete);


                    db.M96SessionMessageEntities.DeleteAllOnSubmit(messagesToDelete);
                    db.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// Links one more delivery document to a prescription in an existing session. No duplicate
        /// check is made, and Guid.Parse throws if prescriptionId is not a valid Guid.
        /// </summary>
        public void SaveDeliveryToSession(Guid sessionId, string prescriptionId, Guid deliveryDocumentId)
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                var entity = new M96SessionMessageDeliveryEntity
                                 {
                                     SessionId = sessionId,
                                     M1DocumentId = Guid.Parse(prescriptionId),
                                     M6DocumentId = deliveryDocumentId
                                 };
                db.M96SessionMessageDeliveryEntities.InsertOnSubmit(entity);
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Thin wrapper that keeps only the session id from GetSessionIdAndFromM96ForPatientAndM1.
        /// </summary>
        public Guid? GetSessionIdForPatientAndM1(Guid patientId, string prescriptionId)
        {
            var tuple = this.GetSessionIdAndFromM96ForPatientAndM1(patientId, prescriptionId);
            if (tuple == null)
                return null;
            else
                return tuple.Item1;
        }

        /// <summary>
        /// Looks only at the patient's single newest session, including one marked invalid. It
        /// returns that session id and the prescription's FromM96 flag when the prescription is
        /// cached there, otherwise null. An older session holding the prescription is not
        /// considered.
        /// </summary>
        private Tuple<Guid?, bool> GetSessionIdAndFromM96ForPatientAndM1(Guid patientId, string prescriptionId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var lastSession = (from session in db.M96SessionEntities
                               where session.PatientId == patientId
                               orderby session.CreatedDate descending
                               select session).Take(1);

            var q = from s in lastSession
                    from m in db.M96SessionMessageEntities
                    where m.SessionId == s.SessionID &&
                          m.M1DocumentId == Guid.Parse(prescriptionId)
                    select new Tuple<Guid?, bool>(m.SessionId, m.FromM96);

            var result = q.ToList();

            if (result.Count > 0)
                return result.First();

            return null;
        }

        /// <summary>
        /// Builds a prescription node with its deliveries for display. The node is returned only
        /// when the prescription is in the patient's newest session and its M1 document loads;
        /// otherwise the result is null.
        /// </summary>
        public MessageNode LoadPrescriptionAndDeliveryInfoForM1(Guid patientId, string prescriptionId)
        {
            var sessionIdAndFromM96 = this.GetSessionIdAndFromM96ForPatientAndM1(patientId, prescriptionId);

            if (sessionIdAndFromM96 != null)
            {
                var sessionId = sessionIdAndFromM96.Item1;
                var m1Id = Guid.Parse(prescriptionId);

                var m1 = documentRepository.LoadByDocumentId<MsgHead>(m1Id);
                if (sessionId.HasValue && m1 != null && m1.Item2 != null)
                {
                    // The session date passed in is the newest valid session's date from
                    // LastKnownM96Query, which is looked up separately from the session found
                    // above.
                    var completeness = this.AreM1DeliveryDetailsComplete(sessionId.Value, m1Id, this.LastKnownM96Query(patientId));

                    // A prescription not marked FromM96 is always shown as complete. One from M96
                    // is complete only when AreM1DeliveryDetailsComplete returns true, so a null
                    // result counts as incomplete.
                    var prescriptionNode = new PrescriptionNode(m1Id, m1.Item2.MsgInfo.GenDate, completeness.HasValue && completeness.Value || !sessionIdAndFromM96.Item2, null);
                    using (var db = dataContextProvider.GetNewDataContext())
                    {
                        var deliveryIdsQuery = from s in db.M96SessionMessageDeliveryEntities
                                               where s.SessionId == sessionId && s.M1DocumentId == m1Id
                                               select s.M6DocumentId;

                        // Deliveries are de-duplicated by their ReferanseM10 reference. If two M6
                        // reports carry the same reference, only the first one read becomes a
                        // node.
                        var deliveryCleanIds = new HashSet<string>();
                        var deliveryNodes = new List<MessageNode>();
                        // The query is enumerated here, inside the using block, while each
                        // delivery document is loaded one at a time.
                        foreach (var deliveryId in deliveryIdsQuery)
                        {
                            // The id stays empty for message types other than M6 and M8. Those
                            // leave utlevering null and so never add a node.
                            var id = string.Empty;
                            var delivery = documentRepository.LoadByDocumentId<MsgHead>(deliveryId);

                            if (delivery != null)
                            {
                                var delivertyHead = delivery.Item2;

                                FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering utlevering = null;
                                if (delivertyHead.MessageClassType == CodingSystems.MessageType.MessageTypeM6())
                                {
                                    var m6 = delivertyHead.FindSingleDocument<FM.Common.DataModel.M6.V2013_10_08.UtleveringsrapportRekvirent>();
                                    if (m6 != null)
                                    {
                                        utlevering = m6.Utlevering;
                                        id = m6.ReferanseM10;
                                    }
                                }
                                else if (delivertyHead.MessageClassType == CodingSystems.MessageType.MessageTypeM8())
                                {
                                    var m8 = delivertyHead.FindSingleDocument<FM.Common.DataModel.M8.V2013_10_08.UtleveringsrapportFastlege>();
                                    if (m8 != null)
                                    {
                                        utlevering = m8.Utlevering;
                                        id = m8.ReferanseM10;
                                    }
                                }

                                if (utlevering != null && !deliveryCleanIds.Contains(id))
                                {
                                    deliveryNodes.Add(new DeliveryNode(deliveryId, utlevering.Utleveringsdato, null));
                                    deliveryCleanIds.Add(id);
                                }
                            }
                        }

                        // Items is assigned only when at least one delivery node was built, so a
                        // prescription without deliveries keeps its original Items.
                        if (deliveryNodes.Count > 0)
                        {
                            prescriptionNode.Items = new List<MessageNode> { new DeliveryInfoNode(deliveryNodes) };
                        }

                        return prescriptionNode;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns an empty list when the prescription is not in the patient's newest session.
        /// </summary>
        public IEnumerable<DeliverySummaryInfo> LoadDeliverySummaryInfoForM1(Guid patientId, string prescriptionId)
        {
            var deliverySummaries = new List<DeliverySummaryInfo>();

            var sessionId = this.GetSessionIdForPatientAndM1(patientId, prescriptionId);
            if (sessionId.HasValue)
            {
                deliverySummaries = LoadDeliverySummaries(sessionId.Value, Guid.Parse(prescriptionId)).ToList();
            }

            return deliverySummaries;
        }

        /// <summary>
        /// Marks every session of the patient invalid instead of deleting it. HasCachedM96,
        /// LastKnownM96Query and the load methods then skip these sessions, but
        /// GetSessionIdAndFromM96ForPatientAndM1 still sees them.
        /// </summary>
        public void InvalidateCachedMessages(Guid patientId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var sessionsQuery = from s in db.M96SessionEntities
                                where s.PatientId == patientId
                                select s;

            var sessions = sessionsQuery.ToList();
            foreach (M96SessionEntity session in sessions)
            {
                session.IsInvalid = true;
            }
            db.SubmitChanges();
        }


        /// <summary>
        /// Rebuilds VibItems for cached prescriptions in the newest valid session that also have a
        /// row in PrescriptionDraftEntities, matched by comparing the M1 id string with ReseptRfId.
        /// Because this is a join, several draft rows for one prescription yield that prescription
        /// several times.
        /// </summary>
        public IList<VibItem> LoadCachedDraftRecalls(Guid patientId)
        {
            var vibItems = new List<VibItem>();
            var db = dataContextProvider.GetNewDataContext();

            var sessionsQuery = from s in db.M96SessionEntities
                                where s.PatientId == patientId && !s.IsInvalid.GetValueOrDefault(false)
                                orderby s.CreatedDate descending
                                select s.SessionID;

            var sessionId = sessionsQuery.FirstOrDefault();

            // FirstOrDefault on a Guid column gives Guid.Empty when the patient has no valid
            // session, which leaves the list empty.
            if (sessionId != Guid.Empty)
            {
                var messageQuery = from sessionMessage in db.M96SessionMessageEntities
                                   from recalls in db.PrescriptionDraftEntities
                                   where
                                       sessionMessage.SessionId == sessionId &&
                                       sessionMessage.M1DocumentId.ToString() == recalls.ReseptRfId
                                   select sessionMessage;

                var sessionMessages = messageQuery.ToList();

                foreach (var sessionMessage in sessionMessages)
                {
                    var vibItem = CreateVibItemFromM96SessionMessage(sessionMessage, patientId);

                    if (vibItem != null)
                    {
                        vibItems.Add(vibItem);
                    }
                }
            }

            return vibItems;
        }

        /// <summary>
        /// Returns the cached item for one prescription from the newest valid session. The result
        /// is null when there is no session, no matching row (reseptId must equal the lowercase
        /// Guid string) or no stored M1 document.
        /// </summary>
        public VibItem LoadVibItemFromCache(Guid patientId, string reseptId)
        {
            VibItem result = null;

            var db = dataContextProvider.GetNewDataContext();

            var lastSession = from s in db.M96SessionEntities
                              where s.PatientId == patientId && !s.IsInvalid.GetValueOrDefault(false)
                              orderby s.CreatedDate descending
                              select s.SessionID;

            var sessionId = lastSession.FirstOrDefault();

            if (sessionId != Guid.Empty)
            {
                var messageQuery = from sessionMessage in db.M96SessionMessageEntities
                                   where
                                       sessionMessage.SessionId == sessionId &&
                                       sessionMessage.M1DocumentId.ToString() == reseptId
                                   select sessionMessage;

                var cachedMessage = messageQuery.FirstOrDefault();

                result = CreateVibItemFromM96SessionMessage(cachedMessage, patientId);
            }

            return result;
        }

        /// <summary>
        /// Rebuilds one VibItem from its stored M1 document, with the cached status as
        /// ReseptStatus. It then replaces the builder's M6 items and summaries with the ones cached
        /// for the same session. The result is null for a null message or a missing document.
        /// </summary>
        private VibItem CreateVibItemFromM96SessionMessage(M96SessionMessageEntity m96Message, Guid patientId)
        {
            VibItem vibItem = null;

            if (m96Message != null)
            {
                var rfResept = documentRepository.LoadByDocumentId<MsgHead>(m96Message.M1DocumentId);
                if (rfResept?.Item2 != null)
                {
                    vibItem =
                        vibItemBuilder.CreateVibItemForExternalResept(patientId, rfResept.Item2, null, null,
                                                                true, CodingSystems.ReseptStatus.FromValue(m96Message.ReseptStatus), null, null, false, null);
                    // Each call to this and the next helper opens its own data context, so
                    // rebuilding many items runs separate queries per item.
                    vibItem.DeliveryInfo.M6Items =
                        LoadM1Deliveries(m96Message.SessionId, m96Message.M1DocumentId).Select(d => new M6Item(d)).ToList();
                    vibItem.DeliverySummaries =
                        LoadDeliverySummaries(m96Message.SessionId, m96Message.M1DocumentId).ToList();
                }
            }
            return vibItem;
        }

        /// <summary>
        /// These compiled queries are static and shared by all instances, so the LINQ translation
        /// is done once per process and reused for each FmDataContext passed in.
        /// </summary>
        private static readonly Func<FmDataContext, Guid, IQueryable<M96SessionEntity>> GetSessionPrecompiledQuery =
            CompiledQuery.Compile((FmDataContext db, Guid sessionId) => db.M96SessionEntities.Where(session => session.SessionID == sessionId));

        private static readonly Func<FmDataContext, Guid, Guid, IQueryable<M96SessionMessageEntity>> GetM1PrecompiledQuery =
            CompiledQuery.Compile((FmDataContext db, Guid sessionId, Guid documentId) => db.M96SessionMessageEntities.Where(m => m.M1DocumentId == documentId && m.SessionId == sessionId));

        private static readonly Func<FmDataContext, Guid, IQueryable<DocumentEntity>> GetDocumentPrecompiledQuery =
            CompiledQuery.Compile((FmDataContext db, Guid documentId) => db.DocumentEntities.Where(d => d.Id == documentId));

        /// <summary>
        /// The parameters are taken in the order M6 id, session id, M1 id, which is the order
        /// PrepareEntities passes them.
        /// </summary>
        private static readonly Func<FmDataContext, Guid, Guid, Guid, IQueryable<M96SessionMessageDeliveryEntity>> GetM6DocumentPrecompiledQuery =
            CompiledQuery.Compile((FmDataContext db, Guid m6Id, Guid sessionId, Guid documentId) => db.M96SessionMessageDeliveryEntities.Where(m => m.M6DocumentId == m6Id && m.M1DocumentId == documentId && m.SessionId == sessionId));

    }
}
