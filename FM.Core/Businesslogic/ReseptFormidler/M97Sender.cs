using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.M6.V2013_10_08;
using FM.Common.DataModel.M8.V2013_10_08;
using FM.Common.DataModel.M81.V2013_10_08;
using FM.Common.DataModel.M97.V2018_07_01;
using FM.Common.DataModel.M98.V2018_07_01;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds.Base64;
using FM.Core.Businesslogic.Resept;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    /// <summary>
    /// Sends a signed M97 (the deliveries of one prescription) to RF. The answer's M98 gives the number of
    /// deliveries, and the delivery reports (M6, M8, M81) it carries as Base64 documents, as the M96 carries its
    /// M1s, become the response's delivery details, compared with the prescription's delivery summaries of the
    /// patient's last M96. An application receipt gives its errors.
    /// </summary>
    public class M97Sender : IM97Sender
    {
        private readonly IReseptformidlerWebService webService;
        private readonly IMsgHeadValidator validator;
        private readonly IM96CacheRepository m96CacheRepository;

        public M97Sender(IReseptformidlerWebService webService, IMsgHeadValidator validator, IM96CacheRepository m96CacheRepository)
        {
            this.webService = webService;
            this.validator = validator;
            this.m96CacheRepository = m96CacheRepository;
        }

        public M97Response SendM97(MsgHead m97Signed, Guid patientId)
        {
            m97Signed.AssertSingleDocumentIsOfType<M97>();
            validator.AssertSignature(m97Signed);

            var response = new M97Response();
            var result = webService.ProcessM97(m97Signed, patientId);
            if (result.AppRec != null)
            {
                result.AppRec.Error.ToList().ForEach(response.AddError);
                return response;
            }

            response.TotalDeliveries = result.MsgHead.FindSingleDocumentOrNone<M98>()?.AntallUtleveringer;
            foreach (var document in result.MsgHead.FindDocuments<Base64Container>())
            {
                var delivery = (MsgHead)XElement.Parse(Encoding.UTF8.GetString(document.TypedValue));
                var genDate = delivery.MsgInfo?.GenDate;
                if (delivery.ExistsSingleDocumentOfType<UtleveringsrapportRekvirent>())
                {
                    response.AddDetails(delivery.FindSingleDocument<UtleveringsrapportRekvirent>(), genDate);
                }
                else if (delivery.ExistsSingleDocumentOfType<UtleveringsrapportFastlege>())
                {
                    response.AddDetails(delivery.FindSingleDocument<UtleveringsrapportFastlege>(), genDate);
                }
                else if (delivery.ExistsSingleDocumentOfType<UtleveringsrapportKjernejournal>())
                {
                    response.AddDetails(delivery.FindSingleDocument<UtleveringsrapportKjernejournal>(), genDate);
                }
            }

            var reseptId = m97Signed.FindSingleDocument<M97>().ReseptId;
            response.CompareToSummaries(m96CacheRepository.LoadDeliverySummaryInfoForM1(patientId, reseptId), m96CacheRepository.LastKnownM96Query(patientId));
            return response;
        }
    }
}
