using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using FM.Client.Model.WcfProxies;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Warnings;
using FM.Common.Framework;
using FM.Core.AppServer;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The client's proxy of the warning contract against a server host of the contract in the test
    /// (net.tcp without transport security, as Mono has none): the warnings of a brand product,
    /// substance, package or free-text medication are asked for against the patient's current
    /// medications the caller passes.
    /// </summary>
    public class WcfWarningServiceProxyTests
    {
        [Fact]
        public void The_current_medications_reach_the_server_with_each_medication_check()
        {
            // Mono's WCF leaves a transaction scope on the thread that calls through a channel; the
            // calls run on a thread of their own, so that no later test inherits it.
            string received = null;
            Exception failure = null;
            var caller = new System.Threading.Thread(() =>
            {
                try { received = CheckEachMedication(); }
                catch (Exception e) { failure = e; }
            });
            caller.Start();
            caller.Join();

            Assert.Null(failure);
            Assert.Equal("2 2 2 2", received);
        }

        private static string CheckEachMedication()
        {
            var port = WcfServiceClientTests.FreePort();
            var baseAddress = new Uri($"net.tcp://localhost:{port}/");
            var server = new Warnings();
            var host = new ServiceHost(server, WcfConfiguration.UriForService<IWcfWarningService>(baseAddress));
            var endpoint = host.AddServiceEndpoint(typeof(IWcfWarningService), new NetTcpBinding(SecurityMode.None), "");
            foreach (var operation in endpoint.Contract.Operations)
            {
                WcfConfiguration.ApplyNetDataContractSerializer(operation);
            }
            host.Open();
            var connection = new WcfServiceClientTests.OneServer(port);
            var proxy = new Proxy(Service.For<IServiceLocator>(call => call.MethodName == "Get" ? connection : null));
            try
            {
                var patientId = Guid.NewGuid();
                var current = new List<InteractionMedication>
                {
                    new InteractionMedication(InteractionMedication.InteractionMedicationType.LegemiddelMerkevare, "ID_WARFARIN", Guid.NewGuid(), Guid.NewGuid(), "R1", "Marevan 2,5 mg", "B01AA03", new[] { "warfarin" }),
                    new InteractionMedication(InteractionMedication.InteractionMedicationType.LegemiddelMerkevare, "ID_IBUPROFEN", Guid.NewGuid(), Guid.NewGuid(), "R2", "Ibux 400 mg", "M01AE01", new[] { "ibuprofen" })
                };
                proxy.GetMedicationWarningsForLegemiddelMerkevare(patientId, new OppfLegemiddelMerkevare(), current);
                proxy.GetMedicationWarningsForLegemiddelVirkestoff(patientId, new OppfLegemiddelVirkestoff(), current);
                proxy.GetMedicationWarningsForLegemiddelpakning(patientId, new OppfLegemiddelpakning(), current);
                proxy.GetMedicationWarningsForFreeTextMedication(patientId, Guid.NewGuid(), current);

                return string.Join(" ", server.Received);
            }
            finally
            {
                proxy.Dispose();
                host.Close();
            }
        }

        /// <summary>
        /// The program's proxy with the host's binding.
        /// </summary>
        private class Proxy : WcfWarningServiceProxy
        {
            public Proxy(IServiceLocator serviceLocator) : base(serviceLocator) { }

            protected override Binding CreateBindingForService() => new NetTcpBinding(SecurityMode.None);
        }

        /// <summary>
        /// The server's warning service with the four medication checks answered in the test: each
        /// notes how many current medications it was given.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class Warnings : WcfWarningService, IWcfWarningService
        {
            public readonly List<string> Received = new List<string>();

            public Warnings() : base(null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null) { }

            MedicationWarnings IWcfWarningService.GetMedicationWarningsForLegemiddelMerkevare(Guid patientId, OppfLegemiddelMerkevare oppfLegemiddelMerkevare, IList<InteractionMedication> currentMedications) => Note(currentMedications);

            MedicationWarnings IWcfWarningService.GetMedicationWarningsForLegemiddelVirkestoff(Guid patientId, OppfLegemiddelVirkestoff oppfLegemiddelVirkestoff, IList<InteractionMedication> currentMedications) => Note(currentMedications);

            MedicationWarnings IWcfWarningService.GetMedicationWarningsForLegemiddelpakning(Guid patientId, OppfLegemiddelpakning oppfLegemiddelpakning, IList<InteractionMedication> currentMedications) => Note(currentMedications);

            MedicationWarnings IWcfWarningService.GetMedicationWarningsForFreeTextMedication(Guid patientId, Guid freeTextMedicationId, IList<InteractionMedication> currentMedications) => Note(currentMedications);

            private MedicationWarnings Note(IList<InteractionMedication> currentMedications)
            {
                Received.Add(currentMedications == null ? "none" : currentMedications.Count.ToString());
                return null;
            }
        }
    }
}
