/*
 * Declares query delegates that each take an FmDataContext and a Guid and return an IQueryable of
 * export entities, some paired in tuples with a related document or id list, and builds the
 * DataLoadOptions that set which related rows LINQ to SQL fetches together with those entities.
 * The options returned by GetLoadOptionsForCompiledQueries are meant for a context's LoadOptions,
 * which LINQ to SQL only accepts before that context runs its first query.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using FM.Core.Repositories.Impl;

namespace FM.DataExporter.ExportLogic
{
    public static class CompiledQueries
    {
        /// <summary>
        /// The tuple-typed delegates return an entity together with its related document or a list
        /// of id and text pairs, so one enumeration yields both parts.
        /// </summary>
        public static readonly Func<FmDataContext, Guid, IQueryable<TreatmentEntity>> LoadTreatmentsForPatient;
        public static readonly Func<FmDataContext, Guid, IQueryable<Tuple<Guid, DocumentEntity>>> LoadHpDocs;
        public static readonly Func<FmDataContext, Guid, IQueryable<PatientEntity>> LoadPatientEntity;
        public static readonly Func<FmDataContext, Guid, IQueryable<Tuple<HelfoApplicationEntity, List<Tuple<Guid, string>>>>> LoadHelfoApplications;
        public static readonly Func<FmDataContext, Guid, IQueryable<MedicationReviewEntity>> LoadMedicationReviews;
        public static readonly Func<FmDataContext, Guid, IQueryable<InteractionsHandledEntity>> LoadInteractionsHandled;
        public static readonly Func<FmDataContext, Guid, IQueryable<PatientUnstructuredHistoryEntity>> LoadUnstructuredHistory;
        public static readonly Func<FmDataContext, Guid, IQueryable<VibConfirmationEntity>> LoadVibConfirmations;
        public static readonly Func<FmDataContext, Guid, IQueryable<PrescriptionAuditTrailEntity>> LoadRejectOrUndoAuditTrails;
        public static readonly Func<FmDataContext, Guid, IQueryable<Tuple<CaveEntity, DocumentEntity>>> LoadCave;

        /// <summary>
        ///    LoadWith conditions has to be aligned with the compiled queries
        /// </summary>
        public static DataLoadOptions GetLoadOptionsForCompiledQueries()
        {
            // A new instance is built on every call because LINQ to SQL freezes an options object
            // once it is attached to a context, so each context needs its own.
            var lo = new DataLoadOptions();

            // A cave row brings its detail rows and both user references in the same round trip
            // instead of loading them lazily one by one.
            lo.LoadWith<CaveEntity>(cave => cave.CaveDetailEntities);
            lo.LoadWith<CaveEntity>(cave => cave.User);
            lo.LoadWith<CaveEntity>(cave => cave.UserEntity);

            lo.LoadWith<TreatmentEntity>(treatment => treatment.PrescriptionEntities);
            lo.LoadWith<TreatmentEntity>(treatment => treatment.PrescriptionQuestionEntities);
            lo.LoadWith<TreatmentEntity>(treatment => treatment.InteractionTreatmentsHandledEntity);
            lo.LoadWith<TreatmentEntity>(treatment => treatment.LibCommentEntities);

            // Rules chain across levels: a treatment loads its questions above, and this rule
            // makes each of those questions bring its answers as well.
            lo.LoadWith<PrescriptionQuestionEntity>(question => question.PrescriptionAnswerEntities);

            lo.LoadWith<PrescriptionEntity>(prescription => prescription.PrescriptionVersionEntities);
            lo.LoadWith<PrescriptionEntity>(prescription => prescription.User);
            lo.LoadWith<PrescriptionEntity>(prescription => prescription.User1);

            // Each version loaded through its prescription also pulls every user reference it
            // holds and its anticoagulant row, so a prescription arrives with its whole history
            // and authors.
            lo.LoadWith<PrescriptionVersionEntity>(version => version.UserEntityApprovedBy);
            lo.LoadWith<PrescriptionVersionEntity>(version => version.PrescriptionAnticoagulantEntity);
            lo.LoadWith<PrescriptionVersionEntity>(version => version.UserEntityCreatedBy);
            lo.LoadWith<PrescriptionVersionEntity>(version => version.UserEntityLastEditedBy);
            lo.LoadWith<PrescriptionVersionEntity>(version => version.UserEntityTreatmentStoppedBy);

            lo.LoadWith<PatientEntity>(pe => pe.PatientResponsibleDoctorEntities);
            lo.LoadWith<PatientEntity>(pe => pe.MultidoseDoctorEntity);
            lo.LoadWith<PatientEntity>(pe => pe.PatientPloInfoEntity);
            lo.LoadWith<PatientEntity>(pe => pe.PatientIdentEntities);
            lo.LoadWith<PatientEntity>(pe => pe.PatientAddressEntities);
            // A patient address row alone holds only a link; this rule also fills the physical
            // address behind each link.
            lo.LoadWith<PatientAddressEntity>(pae => pae.PhysicalAddressEntity);

            lo.LoadWith<PatientEntity>(pe => pe.PatientTelecomAddressEntities);
            lo.LoadWith<PatientTelecomAddressEntity>(ptae => ptae.TelecomAddressEntity);

            lo.LoadWith<HelfoApplicationEntity>(helfo => helfo.HelfoApplicationItemEntities);
            // Together with the rule above, an application loads its items and each item its
            // replies, giving the full application tree in one query.
            lo.LoadWith<HelfoApplicationItemEntity>(application => application.HelfoApplicationReplyEntities);

            lo.LoadWith<MedicationReviewEntity>(review => review.MedicationInfoSourceEntities);

            lo.LoadWith<InteractionsHandledEntity>(interactionsHandledEntity => interactionsHandledEntity.Treatment);

            lo.LoadWith<PrescriptionAuditTrailEntity>(audit => audit.UserEntity);
            lo.LoadWith<PrescriptionAuditTrailEntity>(audit => audit.PrescriptionAuditSubjectEntities);

            lo.LoadWith<VibConfirmationEntity>(confirmation => confirmation.VibConfirmationSourceEntities);
            return lo;
        }
    }
}
