/*
 * Internal proxy for the LibComment contract, built through the service locator. Save, Delete and
 * GetLatestForPrescription each pass their argument to the same-named operation via the inherited
 * Execute.
 */
using System;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
    internal class WcfLibCommentServiceProxy : WcfServiceProxy<IWcfLibCommentService>, IWcfLibCommentService
    {
        public WcfLibCommentServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        /// <summary>
        /// The caller receives the item returned by the service, not the argument it passed.
        /// </summary>
        public LibCommentItem Save(LibCommentItem comment)
        {
            return Execute(x => x.Save(comment));
        }

        public void Delete(Guid commentId)
        {
            Execute(x => x.Delete(commentId));
        }

        public LibCommentItem GetLatestForPrescription(Guid prescriptionId)
        {
            return Execute(x => x.GetLatestForPrescription(prescriptionId));
        }
    }
}
