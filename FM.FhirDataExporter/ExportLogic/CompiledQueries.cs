/*
 * Builds the LINQ to SQL eager-loading options and the precompiled, patient-scoped queries used by
 * the FHIR export. Every query takes a data context and a patient id and returns a deferred query,
 * so nothing hits the database until the caller enumerates it. A context that runs these queries
 * should carry the options from GetLoadOptionsForCompiledQueries, because LINQ to SQL rejects
 * running a compiled query under load options that differ from those it was first run with.
 */
using System;
using System.Data.Linq;
using System.Linq;
using FM.Core;
using FM.Core.Repositories.Impl;
using AuditOperationType = FM.Common.DataModel.PrescriptionOperation;

namespace FM.FhirDataExporter.ExportLogic
{
	public static class CompiledQueries
	{
		/// <summary>
		/// Returns a new options object on each call; it must be assigned to a context before that
		/// context runs its first query, because LINQ to SQL does not allow load options to change
		/// after that.
		/// </summary>
		public static DataLoadOptions GetLoadOptionsForCompiledQueries()
		{
			DataLoadOptions loadOptions = new DataLoadOptions();
			loadOptions.LoadWith<CaveEntity>(cave => cave.CaveDetailEntities);
			loadOptions.LoadWith<CaveEntity>(cave => cave.User);
			loadOptions.LoadWith<CaveEntity>(cave => cave.UserEntity);
			loadOptions.LoadWith<TreatmentEntity>(treatment => treatment.PrescriptionEntities);
			loadOptions.LoadWith<TreatmentEntity>(treatment => treatment.PrescriptionQuestionEntities);
			loadOptions.LoadWith<PrescriptionQuestionEntity>(question => question.PrescriptionAnswerEntities);
			loadOptions.LoadWith<PrescriptionEntity>(prescription => prescription.PrescriptionVersionEntities);
			loadOptions.LoadWith<PrescriptionEntity>(prescription => prescription.User);
			loadOptions.LoadWith<PrescriptionEntity>(prescription => prescription.User1);
			loadOptions.LoadWith<PrescriptionEntity>(prescription => prescription.PrescriptionDeliverySummaryEntities);
			loadOptions.LoadWith<PrescriptionEntity>(prescription => prescription.PrescriptionSlvStatusEntities);
			loadOptions.LoadWith<PrescriptionVersionEntity>(version => version.PrescriptionAnticoagulantEntity);
			loadOptions.LoadWith<PrescriptionVersionEntity>(version => version.UserEntityTreatmentStoppedBy);
			loadOptions.LoadWith<PrescriptionVersionEntity>(version => version.UserEntityCreatedBy);
			loadOptions.LoadWith<PatientEntity>(pe => pe.PatientResponsibleDoctorEntities);
			loadOptions.LoadWith<PatientEntity>(pe => pe.MultidoseDoctorEntity);
			loadOptions.LoadWith<PatientEntity>(pe => pe.PatientPloInfoEntity);
			loadOptions.LoadWith<PatientEntity>(pe => pe.PatientIdentEntities);
			loadOptions.LoadWith<PatientEntity>(pe => pe.PatientAddressEntities);
			// This entry applies to address rows reached through the patient's address collection
			// loaded above, so each address arrives with its physical address.
			loadOptions.LoadWith<PatientAddressEntity>(pae => pae.PhysicalAddressEntity);
			loadOptions.LoadWith<PatientEntity>(pe => pe.PatientTelecomAddressEntities);
			loadOptions.LoadWith<PatientTelecomAddressEntity>(ptae => ptae.TelecomAddressEntity);
			loadOptions.LoadWith<HelfoApplicationEntity>(helfo => helfo.HelfoApplicationItemEntities);
			loadOptions.LoadWith<HelfoApplicationItemEntity>(application => application.HelfoApplicationReplyEntities);

			return loadOptions;
		}

		public static readonly Func<FmDataContext, Guid, IQueryable<TreatmentEntity>> LoadTreatmentsForPatient =
			CompiledQuery.Compile((FmDataContext db, Guid patientId) => db.TreatmentEntities.Where(treatment => treatment.PatientId == patientId));

		/// <summary>
		/// Yields one pair of user id and document for each user who registered a prescription on
		/// any of the patient's treatments. The join is an inner join, so a user whose document id
		/// matches no document is left out.
		/// </summary>
		public static readonly Func<FmDataContext, Guid, IQueryable<Tuple<Guid, DocumentEntity>>> LoadHpDocs =
			CompiledQuery.Compile((FmDataContext db, Guid patientId) => db.UserEntities
				.Where(u => db.TreatmentEntities.Where(t => t.PatientId == patientId).SelectMany(t => t.PrescriptionEntities).Select(p => p.RegisteredBy)
					            .Union(db.TreatmentEntities.Where(t => t.PatientId == patientId).SelectMany(t => t.PrescriptionEntities).Select(p => p.RegisteredBy)).Contains(u.Id))
				.Join(db.DocumentEntities, u => u.HealthcareProfessionalDocumentId, d => d.Id, (u, d) => new Tuple<Guid, DocumentEntity>(u.Id, d)));

		public static readonly Func<FmDataContext, Guid, IQueryable<PatientEntity>> LoadPatientEntity = 
			CompiledQuery.Compile((FmDataContext db, Guid patientId) => db.PatientEntities.Where(patient => patient.Id == patientId));

		public static readonly Func<FmDataContext, Guid, IQueryable<MedicationReviewEntity>> LoadMedicationReviews =
			CompiledQuery.Compile((FmDataContext db, Guid patientId) => db.MedicationReviewEntities.Where(medicationReview => medicationReview.PatientId == patientId));

		/// <summary>
		/// The operation column holds the enum as an integer, so each enum value is cast for the
		/// comparison; only rejects and undos for the patient are returned.
		/// </summary>
		public static readonly Func<FmDataContext, Guid, IQueryable<PrescriptionAuditTrailEntity>> LoadRejectOrUndoAuditTrails =
			CompiledQuery.Compile((FmDataContext db, Guid patientId) => db.PrescriptionAuditTrailEntities
				.Where(audit => audit.Patient == patientId && (audit.Operation == (int)AuditOperationType.Reject || audit.Operation == (int)AuditOperationType.Undo)));

		/// <summary>
		/// Filters to chain heads, so each cave chain yields one row rather than one row per entry
		/// in the chain.
		/// </summary>
		public static readonly Func<FmDataContext, Guid, IQueryable<CaveEntity>> LoadCave =
			CompiledQuery.Compile((FmDataContext db, Guid patientId) => db.CaveEntities.Where(cave => cave.PatientId == patientId && cave.IsHeadOfCaveChain));
	}
}
