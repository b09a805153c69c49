/*
 * Forwards comment requests to the injected repository and adds the calling user's id from the
 * user information to saves and deletes, so the client never sends who acts.
 */
using System;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Core.Repositories;

namespace FM.Core.AppServer
{
    /// <summary>
    /// WCF facade over ILibCommentRepository; comments are saved and deleted in the name of the
    /// calling user.
    /// </summary>
    public class WcfLibCommentService : IWcfLibCommentService
    {
        private readonly ILibCommentRepository libCommentRepository;

        private readonly IUserInformation userInformation;

        public WcfLibCommentService(ILibCommentRepository libCommentRepository, IUserInformation userInformation)
        {
            this.libCommentRepository = libCommentRepository;
            this.userInformation = userInformation;
        }

        public LibCommentItem Save(LibCommentItem comment)
        {
            // The result is the repository's return value, which need not be the same object as
            // the comment passed in.
            return this.libCommentRepository.Save(comment, this.userInformation.UserId);
        }

        public void Delete(Guid commentId)
        {
            this.libCommentRepository.Delete(commentId, this.userInformation.UserId);
        }

        public LibCommentItem GetLatestForPrescription(Guid prescriptionId)
        {
            // Reads need no user id and pass the prescription id alone.
            return this.libCommentRepository.GetLatestForPrescription(prescriptionId);
        }
    }
}
