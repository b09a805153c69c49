/*
 * Forwards library-comment saves, deletes and latest-for-prescription lookups to a WCF service.
 * Each call goes through ExecuteAsyncAndWaitForReturn, so the caller blocks until the service
 * answers.
 */
using System;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.Model
{
    public class LibCommentService: ModelServiceBase, ILibCommentService
    {   
        private readonly IWcfLibCommentService service;

        public LibCommentService(IWcfLibCommentService service)
        {
            this.service =service;
        }
        public LibCommentItem Save(LibCommentItem comment)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.Save(comment));
        }

        public void Delete(Guid commentId)
        {
            // The call still waits for completion, but any returned value is discarded.
            ExecuteAsyncAndWaitForReturn(() => service.Delete(commentId));
        }
        public LibCommentItem GetLatestForPrescription(Guid prescriptionId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetLatestForPrescription(prescriptionId));
        }
    }
}
