using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.MV.V2017_01_01;
using FM.Common.Framework;
using FM.Core.Businesslogic.Resept;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    /// <summary>
    /// The verify message (MV) tells RF the system's version and its operation supplier. It is sent for every
    /// institution with RF when the running version differs from the one last sent (System.CurrentVersion), or
    /// always when forced (the scheduled task, a changed operation supplier); the version sent is then stored. The
    /// server's own message goes out as the other RF requests the server makes (FetchNewReferenceNumbers): a head
    /// with the institution as sender, encrypted for the institution's certificate. The configuration wizard's test
    /// has the message signed by its user (GenerateNewUnsignedRfVerify) or sends a new one.
    /// </summary>
    public class RfVerify : IRfVerify
    {
        /// <summary>
        /// The AdditionalInfo entry that asks RF to answer the test asynchronously (as a message, which
        /// CheckForAsyncMessageReply looks for) rather than in the call.
        /// </summary>
        public const string RequestAsyncKey = "RequestAsync";

        private readonly IMsgHeadGenerator generator;
        private readonly IReseptformidlerWebService webService;
        private readonly IInstitutionRepository institutionRepository;
        private readonly IServerConfiguration serverConfiguration;
        private readonly IServerConfigurationRepository serverConfigurationRepository;
        private readonly ICertificateLocator certLocator;

        public RfVerify(IMsgHeadGenerator generator, IReseptformidlerWebService webService, IInstitutionRepository institutionRepository,
            IServerConfiguration serverConfiguration, IServerConfigurationRepository serverConfigurationRepository, ICertificateLocator certLocator)
        {
            this.generator = generator;
            this.webService = webService;
            this.institutionRepository = institutionRepository;
            this.serverConfiguration = serverConfiguration;
            this.serverConfigurationRepository = serverConfigurationRepository;
            this.certLocator = certLocator;
        }

        public void CheckSystemVersionAndSendRFVerify(bool forceSending)
        {
            var version = WcfConfiguration.SystemVersion();
            if (!forceSending && serverConfiguration.CurrentSystemVersion == version)
            {
                return;
            }

            foreach (var institution in institutionRepository.GetAllInstitutions().Where(i => i.RfEnabled))
            {
                var message = GenerateNewRfVerify(institution, false);
                webService.SetConnectionParameters(serverConfiguration.RfWebServiceUrl, serverConfiguration.RfDnsIdentity,
                    serverConfiguration.RfOrganizationalCertificate,
                    certLocator.FindCertificate(institution.EncryptionCertificateThumbprint, validOnly: true));
                webService.Verify(message);
            }

            serverConfigurationRepository.Save(new Dictionary<string, string> { { ServerConfigurationKeys.CurrentSystemVersion, version } });
        }

        public MsgHead GenerateNewRfVerify(Institution institution, bool requestAsync)
        {
            return generator.NewMsgHeadWithSenderAndReceiver(CodingSystems.MessageType.MessageTypeMV(), NewVerify(requestAsync), institution);
        }

        public MsgHead GenerateNewUnsignedRfVerify(Institution institution, User sender, bool requestAsync)
        {
            return generator.NewMsgHeadReadyForSigning(CodingSystems.MessageType.MessageTypeMV(), NewVerify(requestAsync), MsgHeadReceiver.Rf, institution, sender);
        }

        private Verify NewVerify(bool requestAsync)
        {
            var verify = new Verify
            {
                SystemInfo = new List<SystemInfo>
                {
                    new SystemInfo
                    {
                        SystemName = typeof(WcfConfiguration).Assembly.GetName().Name,
                        Version = WcfConfiguration.SystemVersion(),
                        TimeLastUpdated = WcfConfiguration.SystemLastUpdated()
                    }
                },
                OperationSupplierInfo = new ServiceVendorInfo
                {
                    ServiceVendorName = serverConfiguration.OperationSupplierName,
                    ContactName = serverConfiguration.OperationSupplierContact,
                    ContactMail = serverConfiguration.OperationSupplierEmail,
                    ContactPhone = serverConfiguration.OperationSupplierPhone
                }
            };
            if (requestAsync)
            {
                verify.AdditionalInfo = new List<KeyValuePair> { new KeyValuePair { Key = RequestAsyncKey, Value = "true" } };
            }

            return verify;
        }
    }
}
