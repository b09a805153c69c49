/*
 * Declares saving, deleting and fetching the latest comment for a prescription, plus mapping a
 * LibCommentEntity from the Impl namespace into a LibCommentItem.
 */
using System;
using FM.Common.DataModel;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
	public interface ILibCommentRepository
	{
		LibCommentItem Save(LibCommentItem comment, Guid userId);
		void Delete(Guid commentId, Guid userId);
		LibCommentItem GetLatestForPrescription(Guid prescriptionId);
		LibCommentItem ContractFromEntity(LibCommentEntity entity);
	}
}
