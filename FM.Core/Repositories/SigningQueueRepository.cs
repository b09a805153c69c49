/*
 * Stores and reads per-patient signing queues through LINQ to SQL. A queue is rebuilt from
 * SigningQueueEntities rows, each pointing at stored M1 and M5 XML documents, and then extended
 * with items supplied by the VIB item repository. Update rewrites all of a patient's rows in a
 * single SubmitChanges, while Delete and DeleteAll remove rows. Every method opens its own data
 * context, so no tracked objects are shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Xml.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Exceptions;
using FM.Core.Framework;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Concrete implementation of <see cref="ISigningQueueRepository" />
    /// </summary>
    public class SigningQueueRepository : ISigningQueueRepository
    {
        private readonly IDataContextProvider dataContextProvider;
        private readonly IVibItemRepository vibItemRepository;
        private readonly IClock clock;
        private readonly IServiceLocator serviceLocator;

        /// <summary>
        /// Compiled once and shared by all instances; it returns every signing queue row for the
        /// given patient id.
        /// </summary>
        private static readonly Func<FmDataContext, Guid, IQueryable<SigningQueueEntity>> SigningQueuePrecompiledQuery =
            CompiledQuery.Compile((FmDataContext db, Guid patientId) => from item in db.SigningQueueEntities where item.PatientId == patientId select item);


        public SigningQueueRepository(IDataContextProvider dataContextProvider, IClock clock,
            IVibItemRepository vibItemRepository, IServiceLocator serviceLocator)
        {
            this.dataContextProvider = dataContextProvider;
            this.serviceLocator = serviceLocator;
            this.vibItemRepository = vibItemRepository;
            this.clock = clock;
        }

        public SigningQueue LoadQueueForPatient(Guid patientId, bool includeRegistrationOnlyInDraftState, DateTime? sessionCreateTime)
        {
            var db = dataContextProvider.GetNewDataContext();
            // Rows stored in the queue table go in first, and items from the VIB item repository
            // are appended after them, so stored entries come earlier in QueueItems.
            var queue = ConvertToSigningQueue(patientId, SigningQueuePrecompiledQuery(db, patientId).ToList());

            var queueItems = vibItemRepository.GetSigningQueueItems(patientId, includeRegistrationOnlyInDraftState, sessionCreateTime);
            foreach (var queueItem in queueItems)
            {
                queue.QueueItems.Add(queueItem);
            }
            return queue;
        }

        /// <summary>
        /// An empty or null list gives a queue with only its Id set. Each row needs both referenced
        /// documents: First throws InvalidOperationException when either id has no DocumentEntity.
        /// </summary>
        private SigningQueue ConvertToSigningQueue(Guid patientId, IList<SigningQueueEntity> queueItems)
        {
            var patientSigningQueue = new SigningQueue {Id = patientId};

            if (queueItems == null || !queueItems.Any())
            {
                return patientSigningQueue;
            }

            // The documents are read through a second data context, separate from the one that ran
            // the queue query.
            var db = dataContextProvider.GetNewDataContext();
            foreach (var queueItem in queueItems)
            {
                var entity = queueItem;
                var m1DocumentEntity = db.DocumentEntities.Where(item => item.Id == entity.M1DocumentId).First();
                var m5DocumentEntity = db.DocumentEntities.Where(item => item.Id == entity.M5DocumentId).First();

                // hent vib item og state fra m5 elementet - hvis der findes
                var vibItem = new VibItem
                {
                    PatientId = patientId,
                    CurrentState = VibItemStates.M5Pending,
                    PrescriptionType = CodingSystems.PrescriptionType.ElectronicOrPrintoutPrescription,
                    M5Info = new M5Info() {DocumentId = entity.M5DocumentId.ToString()}
                };

                vibItem.M5Info.UpdateM5(XElement.Parse(m5DocumentEntity.Data).TypeCastXElementToT<MsgHead>());
                // An item starts as M5Pending and becomes M5Failed when the stored outgoing M5
                // message already carries a signature.
                if (vibItem.M5Info.OutgoingMsgHead.Signature != null)
                {
                    vibItem.CurrentState = VibItemStates.M5Failed;
                }
                
                // update m1 fra m1 elementet
                vibItem.UpdateM1(XElement.Parse(m1DocumentEntity.Data).TypeCastXElementToT<MsgHead>());
                // A row with no OwnerUserRole falls back to the prescription owner role taken from
                // the parsed M1 message.
                patientSigningQueue.QueueItems.Add(new QueueItem(queueItem.Registered, queueItem.RegisteredBy, queueItem.OwnerUserRole ?? vibItem.PrescriptionOwnerUserRole) { M5VibItemRf = new M5VibItemRf { VibItem = vibItem, M5DocumentId = entity.M5DocumentId } });
            }

            return patientSigningQueue;
        }

        public void Update(SigningQueue queue)
        {
            var db = dataContextProvider.GetNewDataContext();
            // The delete of every existing row for the patient is only queued here. The lookup
            // below still reads the old rows from the database, because nothing is removed before
            // SubmitChanges.
            db.SigningQueueEntities.DeleteAllOnSubmit(db.SigningQueueEntities.Where(item => item.PatientId == queue.Id));

            // Items without an M5VibItemRf are skipped, so they are not saved, and their old rows
            // go with the queued delete.
            var signingQueueItemsWithM5ToSave = queue.QueueItems.Where(x => x.M5VibItemRf != null);

            Guid parsedRfId;
            foreach (var queueItem in signingQueueItemsWithM5ToSave)
            {
                //save to DB - QueueItem
                var rfId = Guid.TryParse(queueItem.M5VibItemRf.VibItem.RfId, out parsedRfId) ? parsedRfId : Guid.Empty;

                // When an earlier row exists for the same patient and rfId, its documents are
                // deleted and its Registered time is carried over to the new row.
                var oldEntityForSamePrescription = db.SigningQueueEntities.Where(item => item.PatientId == queue.Id && item.rfId == rfId).FirstOrDefault();
                if (oldEntityForSamePrescription != null)
                {
                    if (oldEntityForSamePrescription.M1DocumentId != Guid.Empty)
                    {
                        var documentEntityM1 = db.DocumentEntities.FirstOrDefault(x => x.Id == oldEntityForSamePrescription.M1DocumentId);
                        if (documentEntityM1 != null)
                            db.DocumentEntities.DeleteOnSubmit(documentEntityM1);
                    }
                    if (queueItem.M5VibItemRf.M5DocumentId != Guid.Empty)
                    {
                        var documentEntityM5 = db.DocumentEntities.FirstOrDefault(x => x.Id == oldEntityForSamePrescription.M5DocumentId);
                        if (documentEntityM5 != null)
                            db.DocumentEntities.DeleteOnSubmit(documentEntityM5);
                    }
                }
                //save to DB - Documents
                var newM1Document = new DocumentEntity
                {
                    Data = queueItem.M5VibItemRf.VibItem.M1ConvertedClone.ToString(),
                    Id = SequentialGuid.NewGuid(),
                    Type = "M1"
                };
                var newM5Document = new DocumentEntity
                {
                    Data = queueItem.M5VibItemRf.VibItem.M5Info.OutgoingMsgHead.ToString(),
                    Id = SequentialGuid.NewGuid(),
                    Type = "M5"
                };

                // Each save writes a new row id and new document ids. Registered keeps the earlier
                // row's time when there is one, and uses clock.Now otherwise.
                var newEntity = new SigningQueueEntity
                {
                    Id = SequentialGuid.NewGuid(),
                    PatientId = queue.Id,
                    rfId = rfId,
                    Registered = oldEntityForSamePrescription?.Registered ?? clock.Now,
                    RegisteredBy = queueItem.RegisteredBy,
                    M1DocumentId = newM1Document.Id,
                    M5DocumentId = newM5Document.Id,
                    OwnerUserRole = queueItem.M1OwnerUserRole
                };

                db.SigningQueueEntities.InsertOnSubmit(newEntity);
                db.DocumentEntities.InsertAllOnSubmit(new[] { newM1Document, newM5Document });
            }

            // All queued deletes and inserts are applied in this single SubmitChanges call.
            db.SubmitChanges();
        }

        public IEnumerable<Guid> GetPatientIdsHavingItemRegisteredEarlierThan(DateTime expireTime)
        {
            // Distinct applies only to the queue table ids; the repository's ids are appended
            // without a second Distinct, so a patient found in both sources appears twice.
            var items = dataContextProvider.GetNewDataContext().SigningQueueEntities.Where(queue => queue.Registered <= expireTime).Select(queue => queue.PatientId).Distinct();
            var result = items.ToList();
            result.AddRange(vibItemRepository.GetPatientIdsWithExpiredItemsForSigning(expireTime));

            return result;
        }

        public void Delete(SigningQueue queue)
        {
            var db = dataContextProvider.GetNewDataContext();
            var queuesForPatient = db.SigningQueueEntities.Where(item => item.PatientId == queue.Id);

            // For each queue row of the patient, the document whose id equals that row's
            // M5DocumentId is queued for deletion.
            foreach (var documentId in queuesForPatient)
            {
                var item = documentId;
                db.DocumentEntities.DeleteAllOnSubmit(db.DocumentEntities.Where(document => document.Id == item.M5DocumentId));
            }

            db.SigningQueueEntities.DeleteAllOnSubmit(queuesForPatient);

            db.SubmitChanges();
        }

        public void DeleteAll()
        {
            // Outside staging mode this throws MethodOnlyAvailableInStagingModeFaultException
            // before any data context is opened.
            if (!serviceLocator.Get<ISystemInStagingMode>().Staging)
                throw new MethodOnlyAvailableInStagingModeFaultException();

            var db = dataContextProvider.GetNewDataContext();

            // Only SigningQueueEntities rows are removed; DocumentEntities rows are not touched.
            db.SigningQueueEntities.DeleteAllOnSubmit(db.SigningQueueEntities);

            db.SubmitChanges();
        }

        public NumberOfMessagesToSign GetNumberOfMessagesToSign(Guid userId)
        {
            var db = dataContextProvider.GetNewDataContext();
            // Both counts are numbers of distinct prescriptions, not versions; for example, two
            // matching active versions of one prescription count once.
            var numberOfMessagesToSign = new NumberOfMessagesToSign
            {
                NumberOfM1Messages = db.PrescriptionEntities
                .SelectMany(p => p.PrescriptionVersionEntities, (p, v) => new { p, v })
                .Where(h => h.p.IsDeleted.GetValueOrDefault(false) == false
                    && h.v.IsActive == true
                    && (h.p.RequestedBy == userId || h.v.CreatedBy == userId)
                    && (h.v.CurrentState == VibItemStates.M1Pending.V
                        || h.v.CurrentState == VibItemStates.M1Failed.V
                        || (h.v.CurrentState == VibItemStates.Draft.V
                            && (h.v.PrescriptionType == CodingSystems.PrescriptionType.ElectronicPrescription.V
                                || h.v.PrescriptionType == CodingSystems.PrescriptionType.ElectronicOrPrintoutPrescription.V
                                || h.v.PrescriptionType == CodingSystems.PrescriptionType.PrintoutPrescription.V
                                || h.v.PrescriptionType == CodingSystems.PrescriptionType.FaxPrescription.V
                               )
                           )
                       )
                )
                .Select(h => h.p.Id)
                .Distinct()
                .Count(),

                NumberOfM5Messages = db.PrescriptionVersionEntities.Where(
                        v => v.IsActive == true
                            && (v.RecallRequestedBy == userId || v.CreatedBy == userId)
                            && (v.CurrentState == VibItemStates.M5Pending.V
                                || v.CurrentState == VibItemStates.M5Failed.V
                            )
                    )
                    .Select(v => v.PrescriptionId)
                    .Distinct()
                    .Count()
            };

            return numberOfMessagesToSign;
        }
    }
}
