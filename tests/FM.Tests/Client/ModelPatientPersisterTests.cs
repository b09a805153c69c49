using System;
using System.Xml.Linq;
using FM.Client.Model;
using FM.Client.Model.EpjApi;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Anonymous;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.Felleskomponent.V1;
using FM.Common.DataModel.Library;
using FM.Common.Framework;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The EPJ API's patient persister: a patient from the EPJ is sent to the server (which registers it and
    /// stamps its hash) at most once in 15 seconds while unchanged, keyed by the patient's identifier.
    /// </summary>
    public class ModelPatientPersisterTests
    {
        private class Clock : IClock
        {
            public DateTime Now { get; set; } = new DateTime(2024, 3, 1, 8, 0, 0);
            public DateTime Today => Now.Date;
        }

        private readonly Clock clock = new Clock();
        private readonly XDocumentNormalizer normalizer = new XDocumentNormalizer();
        private bool xxxRequired;
        private ContractProxy<IWcfPatientService> server;

        private PatientPersister Persister()
        {
            // The server side: a patient item carrying the hash of the EPJ data it was made from.
            server = new ContractProxy<IWcfPatientService>().On(nameof(IWcfPatientService.UpdatePatientFromEpj),
                args => new PatientItem { Id = Guid.NewGuid(), EpjPasientHash = normalizer.CreateNormalizedHash((XElement)args[0]) });
            var configuration = new ContractProxy<IWcfAnonymousConfigurationService>()
                .On(nameof(IWcfAnonymousConfigurationService.IsPatientXxxIdRequired), args => xxxRequired).Contract;
            return new PatientPersister(new PatientCache(clock), normalizer, new AnonymousConfigurationService(configuration));
        }

        private static Pasient Patient(string lastName, string fnr = "01017012345")
        {
            var pasient = new Pasient { Etternavn = lastName, Fornavn = "Kari" };
            if (fnr != null) pasient.Id.Add(new Ident(fnr, CodingSystems.Identity.Fnr));
            return pasient;
        }

        [Fact]
        public void An_unchanged_patient_is_sent_once_in_fifteen_seconds()
        {
            var persister = Persister();

            var first = persister.UpdatePatient(server.Contract, Patient("Hansen"), true);
            clock.Now = clock.Now.AddSeconds(14);
            var again = persister.UpdatePatient(server.Contract, Patient("Hansen"), true);

            Assert.Same(first, again);
            Assert.Single(server.Calls);

            clock.Now = clock.Now.AddSeconds(2);
            Assert.NotSame(first, persister.UpdatePatient(server.Contract, Patient("Hansen"), true));
            Assert.Equal(2, server.Calls.Count);
        }

        [Fact]
        public void A_changed_patient_or_a_cleared_cache_is_sent_at_once()
        {
            var persister = Persister();

            var first = persister.UpdatePatient(server.Contract, Patient("Hansen"), true);
            var renamed = persister.UpdatePatient(server.Contract, Patient("Olsen"), true);
            var forced = persister.UpdatePatient(server.Contract, Patient("Olsen"), true, clearCache: true);
            var afterForced = persister.UpdatePatient(server.Contract, Patient("Olsen"), true);

            Assert.NotSame(first, renamed);
            Assert.NotSame(renamed, forced);
            // A forced send is not kept: the next call sends again.
            Assert.NotSame(forced, afterForced);
            Assert.Equal(4, server.Calls.Count);
        }

        [Fact]
        public void A_patient_without_a_usable_identifier_is_never_sent()
        {
            var persister = Persister();

            Assert.Null(persister.UpdatePatient(server.Contract, Patient("Hansen", fnr: null), true));

            // Where the institution requires the Xxx identifier, a national identity number does not do.
            xxxRequired = true;
            Assert.Null(persister.UpdatePatient(server.Contract, Patient("Hansen"), true));
            Assert.Empty(server.Calls);
        }
    }
}
