/*
 * Persists prescriptions and the messages received for them, and answers two queries about
 * prescriptions. Each method gets its own data context from dataContextProvider, so the calls
 * share no context and depend on no call order. BulkInsert builds every prescription's rows
 * through GetEntitiesForPrescription and writes them table by table. The document overload of
 * RegisterMessage stores a message and returns its id, which the prescription overload can take as
 * messageDocumentId to link that message to a prescription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    public partial class VibItemRepository : IVibItemRepository
    {
        /// <summary>
        /// Loads all prescribed medication ids for patient.
        /// </summary>
        /// <param name="patientId">The patient identifier.</param>
        public List<string> LoadAllPrescribedMedicationIdsForPatient(Guid patientId)
        {
            var context = dataContextProvider.GetNewDataContext();
            // Joins each treatment of the patient to its prescriptions, drops rows whose
            // MedicationId is null or empty or that are deleted (a null IsDeleted counts as not
            // deleted), and uses Distinct so a medication prescribed twice is returned once.
            return (from t in context.TreatmentEntities
                    from p in t.PrescriptionEntities
                    where t.PatientId == patientId && p.MedicationId != null && p.MedicationId.Length > 0 && (p.IsDeleted == null || p.IsDeleted == false)
                    select p.MedicationId)
                   .Distinct()
                   .ToList();
        }

        public void BulkInsert(IEnumerable<VibItem> prescriptions)
        {
            using (var fm = dataContextProvider.GetNewDataContext())
            {
                // Both M1 and M5 document flags are passed, so each prescription's documents for
                // both are built. ToList runs GetEntitiesForPrescription once per prescription;
                // without it the lazy Select would run again for each BulkInsert below.
                var entitieList = prescriptions.Select(prescription => GetEntitiesForPrescription(prescription, VibItemUpdateFlags.PersistM1Document | VibItemUpdateFlags.PersistM5Document)).ToList();
                // Each BulkInsert takes one table's rows from all prescriptions: Select where a
                // prescription yields one row, SelectMany where it yields a list.
                fm.TreatmentEntities.BulkInsert(entitieList.Select(x => x.Treatment));
                fm.PrescriptionMedicationWarningIgnoreListEntities.BulkInsert(entitieList.SelectMany(x => x.PrescriptionMedicationWarningIgnoreList));
                fm.PrescriptionActiveIngredientEntities.BulkInsert(entitieList.SelectMany(x => x.PrescriptionActiveIngredientList));
                fm.PrescriptionSortedStrengthEntities.BulkInsert(entitieList.SelectMany(x => x.PrescriptionSortedStrengthList));
                fm.PrescriptionFestConditionEntities.BulkInsert(entitieList.SelectMany(x => x.PrescriptionFestConditionList));
                fm.PrescriptionEntities.BulkInsert(entitieList.Select(x => x.Prescription));
                fm.DocumentEntities.BulkInsert(entitieList.SelectMany(x => x.Documents));
                fm.PrescriptionVersionEntities.BulkInsert(entitieList.Select(x => x.PrescriptionVersion));
            }            
        }

        /// <summary>
        /// Returns the number of prescriptions.
        /// </summary>
        public int NumberOfPrescriptions()
        {
            var fm = dataContextProvider.GetNewDataContext();
            // GetValueOrDefault makes a null IsDeleted count as not deleted, and templates are
            // left out of the count.
            return fm.PrescriptionEntities.Where(p => p.IsDeleted.GetValueOrDefault() == false  && p.IsTemplate == false).Count();
        }

        /// <summary>
        /// Registers a received message to the system.
        /// </summary>
        /// <param name="messageType">Type of the message.</param>
        /// <param name="message">The message is in XML format, being in the form of a FM.Common.DataModel enity.</param>
        public Guid RegisterMessage(string messageType, XElement message)
        {
            var fm = dataContextProvider.GetNewDataContext();
            // The message is stored as its XML text under a new sequential id.
            var newDocument = new DocumentEntity
            {
                Id = SequentialGuid.NewGuid(),
                Data = message.ToString(),
                Type = messageType
            };
            fm.DocumentEntities.InsertOnSubmit(newDocument);
            // Changes are submitted before returning, so the returned id names a stored row.
            fm.SubmitChanges();

            return newDocument.Id;
        }

        /// <summary>
        /// Registers a message for a prescription.
        /// </summary>
        /// <param name="prescriptionId">The prescription id.</param>
        /// <param name="messageDocumentId">The message document id.</param>
        /// <param name="messageType">Type of the message.</param>
        public void RegisterMessage(Guid prescriptionId, Guid messageDocumentId, string messageType, bool isPaperPrescription, string varenummer)
        {
            var fm = dataContextProvider.GetNewDataContext();
            Guid messageId = SequentialGuid.NewGuid();
            PrescriptionMessageEntity message = new PrescriptionMessageEntity
            {
                Id = messageId,
                MessageDocumentId = messageDocumentId,
                PrescriptionId = prescriptionId,
                MessageType = messageType,
                Received = clock.Now
            };
            fm.PrescriptionMessageEntities.InsertOnSubmit(message);

            // Only M8 and M81 messages get a detail row, keyed by the new message id; for other
            // types isPaperPrescription and varenummer are not used.
            if (messageType == CodingSystems.MessageType.MessageTypeM8().V || messageType == CodingSystems.MessageType.MessageTypeM81().V)
            {
                M8MessageDetail detail = new M8MessageDetail()
                {
                    PrescriptionMessageId = messageId,
                    IsPaperPrescription = isPaperPrescription,
                    Varenummer = varenummer,
                };
                fm.M8MessageDetails.InsertOnSubmit(detail);
            }
            // One SubmitChanges writes the message and any detail row together.
            fm.SubmitChanges();
        }

        /// <summary>
        /// A mask test: true only when every bit of AllowUndo is set in flags, whatever other flags
        /// are set with it.
        /// </summary>
        private bool IsAllowUndoFlagSet(VibItemUpdateFlags flags)
        {
            return (flags & VibItemUpdateFlags.AllowUndo) == VibItemUpdateFlags.AllowUndo;
        }

        private bool IsPersistM1DocumentFlagSet(VibItemUpdateFlags flags)
        {
            // Flags of PersistM1Document | PersistM5Document, as BulkInsert passes, make both this
            // check and the M5 check return true.
            return (flags & VibItemUpdateFlags.PersistM1Document) == VibItemUpdateFlags.PersistM1Document;
        }

        private bool IsPersistM5DocumentFlagSet(VibItemUpdateFlags flags)
        {
            return (flags & VibItemUpdateFlags.PersistM5Document) == VibItemUpdateFlags.PersistM5Document;
        }
    }
}
