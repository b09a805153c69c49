/*
 * Reads and writes a patient's VIB confirmation rows, each method through its own new data
 * context. ConfirmVib turns the kind of confirmation into its stored code and can link the
 * patient's newest M25.1 message. It then inserts the confirmation and its sources in one submit.
 * Both readers turn each row back with ConvertToVibConfirmation, which decodes the code, looks up
 * the confirming user's full name and parses the stored organisation XML.
 */
namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.DataModel;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.Utilities;
    using FM.Core.Repositories.Impl;

    /// <summary>
    /// The patient's VIB confirmations (dbo.VibConfirmations with their information sources): who confirmed the
    /// medication list, when, of which kind, on which ward.
    /// </summary>
    public partial class PatientRepository
    {
        /// <summary>
        /// The confirmations made since the admission, in the institution; a null admission date or institution
        /// takes them all.
        /// </summary>
        public VibConfirmations GetLatestVibConfirmation(Guid patientId, DateTime? admissionDate, Guid? institutionId)
        {
            // A fresh context per call, so nothing is tracked or cached between calls.
            var db = dataContextProvider.GetNewDataContext();
            var query = db.VibConfirmationEntities.Where(x => x.PatientId == patientId);
            if (admissionDate.HasValue)
            {
                // Inclusive: a confirmation stamped exactly at the admission date counts.
                query = query.Where(x => x.ConfirmationTimestamp >= admissionDate.Value);
            }

            if (institutionId.HasValue)
            {
                query = query.Where(x => x.InstitutionId == institutionId);
            }

            var result = new VibConfirmations();
            // No order is requested here, so the confirmations come in whatever order the database
            // returns them.
            foreach (var entity in query.ToList())
            {
                // Each row costs one user-name lookup, and a row with an unknown type code throws
                // and fails the whole call.
                result.Add(ConvertToVibConfirmation(entity));
            }

            return result;
        }

        /// <summary>
        /// Stores the confirmation with its sources. A confirmation made from the pharmacy's list (PLL) names the
        /// patient's latest M25.1 message.
        /// </summary>
        public void ConfirmVib(VibConfirmation vibConfirmation, bool confirmedByPll)
        {
            var db = dataContextProvider.GetNewDataContext();
            // The generated id is written back into the caller's object, so the caller holds the
            // stored id afterwards.
            if (vibConfirmation.Id == Guid.Empty)
            {
                vibConfirmation.Id = SequentialGuid.NewGuid();
            }

            // GetVibConfirmationTypeCode indexes the dictionary, so a kind with no code throws
            // KeyNotFoundException here, before anything is written.
            var entity = new VibConfirmationEntity
            {
                Id = vibConfirmation.Id,
                PatientId = vibConfirmation.ConfirmedForPatientId,
                UserId = vibConfirmation.ConfirmedByUserId,
                ConfirmationType = GetVibConfirmationTypeCode(vibConfirmation.ConfirmationType),
                AdmissionDate = vibConfirmation.AdmissionDate,
                ConfirmationTimestamp = vibConfirmation.ConfirmationTimestamp,
                ResponsibleOrganisation = vibConfirmation.ResponsibleOrganisation?.ToString(),
                Comment = vibConfirmation.Comment,
                OtherInformation = vibConfirmation.OtherInformation,
                InstitutionId = vibConfirmation.InstitutionId,
            };

            if (confirmedByPll)
            {
                // The message Type column is compared as a short, so the enum value is cast to
                // match.
                var m251 = (short)M25MessageType.M251;
                // Newest message by Timestamp; with no M25.1 message for the patient the id stays
                // null.
                entity.M251MessageId = db.M25MessageEntities
                    .Where(x => x.PatientId == vibConfirmation.ConfirmedForPatientId && x.Type == m251)
                    .OrderByDescending(x => x.Timestamp)
                    .Select(x => (Guid?)x.Id)
                    .FirstOrDefault();
            }

            // A null Sources list is treated as no sources.
            foreach (var source in vibConfirmation.Sources ?? new List<VibConfirmationSource>())
            {
                // Sources join the confirmation's own collection, so they are inserted together
                // with it.
                entity.VibConfirmationSourceEntities.Add(new VibConfirmationSourceEntity
                {
                    Id = source.Id == Guid.Empty ? SequentialGuid.NewGuid() : source.Id,
                    InformationSource = source.Source
                });
            }

            db.VibConfirmationEntities.InsertOnSubmit(entity);
            // One submit writes the confirmation and all its sources together.
            db.SubmitChanges();
        }

        /// <summary>
        /// All the patient's confirmations, the newest first.
        /// </summary>
        public IEnumerable<VibConfirmation> LoadVibConfirmationsForPatient(Guid patientId)
        {
            var db = dataContextProvider.GetNewDataContext();
            // The first ToList runs the filter and ordering in the database; the conversion then
            // runs in memory and keeps that newest-first order.
            return db.VibConfirmationEntities
                .Where(x => x.PatientId == patientId)
                .OrderByDescending(x => x.ConfirmationTimestamp)
                .ToList()
                .Select(ConvertToVibConfirmation)
                .ToList();
        }

        private VibConfirmation ConvertToVibConfirmation(VibConfirmationEntity entity)
        {
            // Trailing whitespace is stripped from each source's text; the organisation is parsed
            // from the XML string that ConfirmVib stored.
            return new VibConfirmation(
                entity.Id,
                GetVibConfirmationType(entity.ConfirmationType),
                entity.UserId,
                userRepository.GetFullNameByUserId(entity.UserId),
                entity.PatientId,
                entity.ConfirmationTimestamp,
                entity.AdmissionDate,
                ConvertXmlStringToTypedObject<Organisation>(entity.ResponsibleOrganisation),
                entity.VibConfirmationSourceEntities.Select(x => new VibConfirmationSource(x.Id, x.InformationSource?.TrimEnd())).ToList(),
                institutionId: entity.InstitutionId,
                comment: entity.Comment,
                otherInformation: entity.OtherInformation);
        }
    }
}
