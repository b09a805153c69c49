using System;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M911.V2018_07_01;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Businesslogic.Resept;
using FM.Core.Businesslogic.Samstemming;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    /// <summary>
    /// Sends a signed M911 (the patient's medication list, PLL) to RF. Its answer, the M912, is reconciled at once
    /// (IProcessSamstemming) when handleResponse is set; otherwise the response carries only the M911's id, with
    /// which the client has it processed later (WcfProcessSamstemming finds the logged M912 by it). An application
    /// receipt gives its errors.
    /// </summary>
    public class M911Sender : IM911Sender
    {
        private readonly IReseptformidlerWebService webService;
        private readonly IMsgHeadValidator validator;
        private readonly IProcessSamstemming processSamstemming;

        public M911Sender(IReseptformidlerWebService webService, IMsgHeadValidator validator, IProcessSamstemming processSamstemming)
        {
            this.webService = webService;
            this.validator = validator;
            this.processSamstemming = processSamstemming;
        }

        public LookupResponse SendM911(MsgHead m911Signed, Guid patientId, bool isRegisteringAsLibResponsible, User currentUser, bool handleResponse, bool isAutomaticLookup)
        {
            m911Signed.AssertSingleDocumentIsOfType<M911>();
            validator.AssertSignature(m911Signed);

            var m911MsgId = m911Signed.MsgInfo.MsgId;
            var result = webService.ProcessM911(m911Signed, patientId);
            if (result.AppRec != null || !handleResponse)
            {
                var response = new LookupResponse { M911MsgId = m911MsgId, IsRegisteringAsMultidoseAnsvarlig = isRegisteringAsLibResponsible };
                result.AppRec?.Error.ToList().ForEach(response.AddError);
                return response;
            }

            return processSamstemming.ProcessWithM912(result.MsgHead, null, patientId, isRegisteringAsLibResponsible, currentUser, m911MsgId, isAutomaticLookup, null);
        }
    }
}
