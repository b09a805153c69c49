using System;
using FM.Common.DataModel.M95.V2021_02_01;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.Resept
{
    /// <summary>
    /// Sends the signed M95 to RF and returns its answer, the prescription list (M96) or an application receipt;
    /// RfPrescriptionFetcher handles it. The exchange's class logs the answer, where GetM96 finds it again.
    /// </summary>
    public class ReseptListFetcher : IReseptListFetcher
    {
        private readonly IReseptformidlerWebService webService;
        private readonly IMsgHeadValidator validator;

        public ReseptListFetcher(IReseptformidlerWebService webService, IMsgHeadValidator validator)
        {
            this.webService = webService;
            this.validator = validator;
        }

        /// <summary>
        /// The message is checked for type and signature before it is sent; those failures reach the caller.
        /// </summary>
        public MsgHeadOrAppRec FetchReseptList(MsgHead signedM95Message, Guid patientId)
        {
            signedM95Message.AssertSingleDocumentIsOfType<M95>();
            validator.AssertSignature(signedM95Message);

            return webService.ProcessM95(signedM95Message, patientId);
        }
    }
}
