using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.AppRec.V2004_11_20;
using FM.Common.DataModel.M41.V2006_10_06;
using FM.Common.DataModel.M42.V2006_10_06;
using FM.Core.Businesslogic.Resept;
using FM.Core.Exceptions;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.RefNumbers
{
    /// <summary>
    /// Refills an institution's stock of prescription reference numbers from the prescription registry (RF) when it
    /// runs low: below the configured threshold an M4.1 asks for a batch of the configured size, and the numbers of
    /// the M4.2 reply are stored for the institution (by its HerId). The request goes to RF as the other RF requests
    /// do (FetchChangedMultidosePatientInfo): a head with the institution as sender, encrypted for the institution's
    /// certificate. A negative application receipt is a BusinessLogicException carrying it.
    /// </summary>
    public class FetchNewReferenceNumbers : IFetchNewReferenceNumbers
    {
        private readonly IReferenceNumberRepository referenceNumberRepository;
        private readonly IMsgHeadGenerator generator;
        private readonly IReseptformidlerWebService rfWebService;
        private readonly ICertificateLocator certLocator;
        private readonly IServerConfiguration serverConfiguration;

        public FetchNewReferenceNumbers(IReferenceNumberRepository referenceNumberRepository, IMsgHeadGenerator generator,
            IReseptformidlerWebService rfWebService, ICertificateLocator certLocator, IServerConfiguration serverConfiguration)
        {
            this.referenceNumberRepository = referenceNumberRepository;
            this.generator = generator;
            this.rfWebService = rfWebService;
            this.certLocator = certLocator;
            this.serverConfiguration = serverConfiguration;
        }

        public void Fetch(Institution institution)
        {
            // Institutions without RF, or without the HerId the numbers are kept under, use no reference numbers.
            if (institution == null || !institution.RfEnabled || string.IsNullOrWhiteSpace(institution.HerId))
            {
                return;
            }

            if (this.referenceNumberRepository.NumberOfAvailableReferenceNumbers(institution.HerId) >= this.serverConfiguration.ReferenceNumberThreshold)
            {
                return;
            }

            var request = this.generator.NewMsgHeadWithSenderAndReceiver(
                CodingSystems.MessageType.MessageTypeM41(), new M41 { Antall = this.serverConfiguration.ReferenceNumberBatchSize }, institution);

            this.rfWebService.SetConnectionParameters(this.serverConfiguration.RfWebServiceUrl, this.serverConfiguration.RfDnsIdentity,
                this.serverConfiguration.RfOrganizationalCertificate,
                this.certLocator.FindCertificate(institution.EncryptionCertificateThumbprint, validOnly: true));

            var response = this.rfWebService.ProcessM41(request);
            if (response.AppRec != null)
            {
                throw new BusinessLogicException("Request for reference numbers was rejected by RF", (AppRec)response.AppRec);
            }

            var reply = response.MsgHead?.FindSingleDocument<M42>();
            if (reply?.RefNr != null && reply.RefNr.Any())
            {
                this.referenceNumberRepository.AddReferenceNumbers(reply.RefNr.ToList(), institution.HerId);
            }
        }
    }
}
