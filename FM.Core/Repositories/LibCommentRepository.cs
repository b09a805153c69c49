/*
 * Stores, soft-deletes and reads comments attached to a treatment, and each call opens and
 * disposes its own data context. Save and GetLatestForPrescription both turn entities into
 * LibCommentItem through ContractFromEntity, which hides soft-deleted rows and fills in the
 * author's full name from the user repository. A comment is always stored against a treatment, and
 * a prescription ID only serves to find that treatment.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    public class LibCommentRepository : ILibCommentRepository
    {
        private readonly IDataContextProvider dataContextProvider;
        private readonly IClock clock;
        private readonly IUserRepository userRepository;
        /// <summary>
        /// Compiled once and reused with each new context, this finds the newest comment by Created
        /// on the prescription's treatment. Soft-deleted comments are included, so if the newest
        /// one is deleted, GetLatestForPrescription returns null rather than an older comment.
        /// </summary>
        private static readonly Func<FmDataContext, Guid, LibCommentEntity> GetLatestForPrescriptionPrecompiledQuery =
            CompiledQuery.Compile((FmDataContext db, Guid prescriptionId) =>
                (from comment in db.LibCommentEntities
                join prescription in db.PrescriptionEntities on comment.TreatmentId equals prescription.TreatmentId
                where prescription.Id == prescriptionId
                orderby comment.Created descending
                select comment).FirstOrDefault());

        public LibCommentRepository(IDataContextProvider dataContextProvider, IClock clock, IUserRepository userRepository)
        {
            this.dataContextProvider = dataContextProvider;
            this.clock = clock;
            this.userRepository = userRepository;
        }

        public LibCommentItem Save(LibCommentItem item, Guid userId)
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                // An explicit treatment ID wins, and the prescription ID is consulted only when it
                // is absent. A lookup that yields no treatment ends in KeyNotFoundException before
                // anything is written.
                var treatmentId = item.TreatmentId;
                if (!treatmentId.HasValue)
                {
                    if (!item.PrescriptionId.HasValue)
                    {
                        throw new ArgumentException("No treatment ID or prescription ID given for comment.");
                    }

                    treatmentId =
                        (from p in db.PrescriptionEntities where p.Id == item.PrescriptionId.Value select p.TreatmentId).FirstOrDefault();
                    if (!treatmentId.HasValue)
                    {
                        throw new KeyNotFoundException($"No treatment was found corresponding to the given prescription ID ({item.PrescriptionId}).");
                    }
                }

                // Id and Created are assigned here, so any values for them on the incoming item
                // are ignored; from the item, only Comment and the resolved treatment are used.
                var entity = new LibCommentEntity
                {
                    Id = SequentialGuid.NewGuid(),
                    Comment = item.Comment,
                    Created = clock.Now,
                    UserId = userId,
                    TreatmentId = treatmentId.Value
                };

                db.LibCommentEntities.InsertOnSubmit(entity);
                db.SubmitChanges();

                // The returned item carries the generated Id and the author's full name.
                return ContractFromEntity(entity);
            }
        }

        public void Delete(Guid commentId, Guid userId)
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                // Deletion is soft: the row stays and only DeletedTime and DeletedBy are set.
                // First throws if no comment has this ID, and deleting twice overwrites the
                // earlier stamp.
                var entity = db.LibCommentEntities.First(c => c.Id == commentId);
                entity.DeletedTime = clock.Now;
                entity.DeletedBy = userId;
                db.SubmitChanges();
            }
        }

        public LibCommentItem GetLatestForPrescription(Guid prescriptionId)
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                return ContractFromEntity(GetLatestForPrescriptionPrecompiledQuery(db, prescriptionId));
            }
        }

        /// <summary>
        /// Returns null both for a missing entity and for a soft-deleted one, so callers cannot
        /// tell the two apart. Otherwise one user lookup per comment supplies CreatedBy.
        /// </summary>
        public LibCommentItem ContractFromEntity(LibCommentEntity entity)
        {
            if (entity == null || entity.DeletedTime.HasValue)
            {
                return null;
            }

            var user = userRepository.GetUserByUserId(entity.UserId);
            return new LibCommentItem
                   {
                       Id = entity.Id,
                       TreatmentId = entity.TreatmentId,
                       Comment = entity.Comment,
                       Created = entity.Created,
                       CreatedBy = user.FullName
                   };
        }
    }
}
