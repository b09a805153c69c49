namespace FM.Tests.Core
{
    using System;
    using System.Linq;

    using FM.Common.Framework;
    using FM.Core.AppServer;
    using FM.Core.MessageHandlers.M25;

    using StructureMap;

    using Xunit;

    /// <summary>
    /// Opening a patient, sending to and querying the prescription exchange, samstemming, printing, the message
    /// pipeline, import and organisation updates: the server's container creates each of their
    /// services and handlers inside a request scope, as a WCF call does.
    /// </summary>
    [Collection("ObjectFactory")]
    public class ServerServicesWiringTests
    {
        [Fact]
        public void TheServersContainerCreatesTheServicesThatTakeTheExchangeSamstemmingAndPipelineClasses()
        {
            var types = new[]
            {
                typeof(WcfPatientService), typeof(WcfVibService), typeof(WcfRfService), typeof(WcfPrintService), typeof(WcfNewEpjApiService),
                typeof(WcfM95Sender), typeof(WcfM97Sender), typeof(WcfM911Sender), typeof(WcfCombinedQuerySender), typeof(WcfKjernejournalSender),
                typeof(WcfMessageRequestService), typeof(WcfProcessSamstemming), typeof(WcfMessageSenderService), typeof(WcfMessageProcesserService),
                typeof(WcfMessageReprocessService), typeof(WcfImportService), typeof(WcfOrganizationUpdateService),
                typeof(M252MessageHandler), typeof(M253MessageHandler),
            };

            ApplicationServerBootstrapper.Bootstrap();
            using (new RequestScope())
            {
                var failed = types.Select(t =>
                {
                    try
                    {
                        return ObjectFactory.GetInstance(t) == null ? t.Name : null;
                    }
                    catch (Exception e)
                    {
                        return t.Name + ": " + e.GetBaseException().Message;
                    }
                }).Where(f => f != null).ToList();
                Assert.True(failed.Count == 0, string.Join(Environment.NewLine, failed));
            }
        }
    }
}
