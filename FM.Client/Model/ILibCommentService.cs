/*
 * Saves, deletes and fetches the latest LibCommentItem for a prescription; Save returns an item
 * rather than an id.
 */
using System;
using FM.Common.DataModel;

namespace FM.Client.Model
{
    public interface ILibCommentService
    {
        LibCommentItem Save(LibCommentItem comment);
        void Delete(Guid commentId);
        LibCommentItem GetLatestForPrescription(Guid prescriptionId);
    }
}
