/*
 * Runs the institution cache against an in-memory institution service and a settable clock, so
 * matching, ambiguity and reloading can be checked without a server. The cache finds its service
 * through a StructureMap locator over ObjectFactory, so it uses whichever fake was registered last
 * before it was built. The ObjectFactory collection keeps the tests that reset that shared
 * container from running at the same time. The fake counts its loads, which lets a test tell a
 * cached answer from a fresh one.
 */
using System;
using System.Collections.Generic;
using FM.Client.Model.EpjApi;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using StructureMap;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The EPJ API's institution cache: an organisation from the EPJ is matched to a local institution
    /// by its identifiers (Enh, then Her, then Rsh, the others only to narrow), from the institution
    /// service found through the program's service locator, reloaded after ten minutes.
    /// </summary>
    [Collection("ObjectFactory")]
    public class ModelInstitutionCacheTests
    {
        /// <summary>
        /// The fake institution service: GetAllInstitutions counts each call and returns a copy of
        /// the list, so institutions added later appear only after the cache loads again; every
        /// other member throws, so any use of it fails the test.
        /// </summary>
        private class InstitutionServer : IWcfEpjApiInstitutionService
        {
            public IList<Institution> Institutions = new List<Institution>();
            public int Loads;
            public IList<Institution> GetAllInstitutions() { Loads++; return new List<Institution>(Institutions); }

            public IList<InstitutionLogo> GetAllInstitutionLogos() { throw new NotSupportedException(); }
            public void SaveInstitutionLogo(InstitutionLogo logo) { throw new NotSupportedException(); }
            public bool DeleteInstitutionLogo(Guid logoId) { throw new NotSupportedException(); }
            public Institution GetCurrentInstitution() { throw new NotSupportedException(); }
            public HelseIdClientConfiguration SaveInstitutionHelseIdValues(HelseIdLoginInfo loginInfo) { throw new NotSupportedException(); }
            public string GetInstitutionKey(string enhId) { throw new NotSupportedException(); }
        }

        private class Clock : IClock
        {
            /// <summary>
            /// The tests move the time forward to cross the cache's reload interval.
            /// </summary>
            public DateTime Now { get; set; } = new DateTime(2024, 3, 1, 8, 0, 0);
            public DateTime Today => Now.Date;
        }

        /// <summary>
        /// Each identifier given is added with its own organisation id type and a null one is left
        /// out, so Org() carries no identifiers at all.
        /// </summary>
        private static Organisation Org(string enh = null, string her = null, string rsh = null)
        {
            var org = new Organisation { OrganisationName = "Sykehuset" };
            if (enh != null) org.Ident.Add(new Ident { Id = enh, TypeId = CodingSystems.IdTypesForOrganizations.Enh });
            if (her != null) org.Ident.Add(new Ident { Id = her, TypeId = CodingSystems.IdTypesForOrganizations.Her });
            if (rsh != null) org.Ident.Add(new Ident { Id = rsh, TypeId = CodingSystems.IdTypesForOrganizations.Rsh });
            return org;
        }

        private static InstitutionCache Cache(InstitutionServer server, IClock clock)
        {
            // Registers the fake before the cache is built, since the cache finds its service
            // through the locator.
            ObjectFactory.Initialize(x => x.For<IWcfInstitutionService>().Use(server));
            return new InstitutionCache(new StructureMapServiceLocator(), clock);
        }

        /// <summary>
        /// medicine and surgery share Enh 974 but differ in Her and Rsh, so Enh alone cannot tell
        /// them apart; clinic has a unique Enh and no Rsh.
        /// </summary>
        private readonly Institution medicine = new Institution { InstitutionId = Guid.NewGuid(), EnhId = "974", HerId = "10", RshId = "100" };
        private readonly Institution surgery = new Institution { InstitutionId = Guid.NewGuid(), EnhId = "974", HerId = "20", RshId = "200" };
        private readonly Institution clinic = new Institution { InstitutionId = Guid.NewGuid(), EnhId = "883", HerId = "30" };

        [Fact]
        public void An_organisation_is_matched_by_its_first_identifier_and_narrowed_by_the_others()
        {
            var cache = Cache(new InstitutionServer { Institutions = { medicine, surgery, clinic } }, new Clock());

            // Enh 974 yields medicine and surgery, and Her 20 narrows them to surgery.
            Assert.Same(surgery, cache.GetInstitution(Org(enh: "974", her: "20")));
            // Rsh 100 narrows the same two to medicine, with no Her given.
            Assert.Same(medicine, cache.GetInstitution(Org(enh: "974", rsh: "100")));
            // One match by Enh is kept even when the Her id given does not agree: it is not needed to narrow.
            Assert.Same(clinic, cache.GetInstitution(Org(enh: "883", her: "99")));
            // With no Enh, Her is the first identifier and matches on its own.
            Assert.Same(clinic, cache.GetInstitution(Org(her: "30")));
            // No institution has Enh 555, so the answer is null rather than an exception.
            Assert.Null(cache.GetInstitution(Org(enh: "555")));
            // With no identifiers at all, the answer is null and not an empty list.
            Assert.Null(cache.GetAllMatchedInstitutions(Org()));
        }

        [Fact]
        public void An_organisation_that_matches_several_institutions_is_refused()
        {
            var cache = Cache(new InstitutionServer { Institutions = { medicine, surgery } }, new Clock());

            // Enh 974 alone leaves both institutions, and both are returned.
            Assert.Equal(2, cache.GetAllMatchedInstitutions(Org(enh: "974")).Count);
            // GetInstitution refuses the two matches with ArgumentException instead of picking
            // one.
            Assert.Throws<ArgumentException>(() => cache.GetInstitution(Org(enh: "974")));
        }

        [Fact]
        public void The_institutions_are_loaded_once_and_again_after_ten_minutes()
        {
            var server = new InstitutionServer { Institutions = { medicine } };
            var clock = new Clock();
            var cache = Cache(server, clock);

            // The first lookup, here by InstitutionId, loads the list once; clinic is added to the
            // server only afterwards.
            Assert.Same(medicine, cache.GetInstitution(medicine.InstitutionId));
            server.Institutions.Add(clinic);
            // Nine minutes on, the cached list is still used, so clinic is not yet found and only
            // one load has happened.
            clock.Now = clock.Now.AddMinutes(9);
            Assert.Null(cache.GetInstitutionByHerId("30"));
            Assert.Equal(1, server.Loads);

            // Two more minutes make eleven, past ten, so the next lookup reloads and finds clinic.
            clock.Now = clock.Now.AddMinutes(2);
            Assert.Same(clinic, cache.GetInstitutionByHerId("30"));
            Assert.Equal(2, server.Loads);
        }
    
        [Fact]
        public void Within_an_EPJ_API_request_the_institutions_come_from_the_EPJ_APIs_own_service()
        {
            // Two fakes with different institutions show which service answered.
            var regular = new InstitutionServer { Institutions = { medicine } };
            var epjApi = new InstitutionServer { Institutions = { clinic } };
            ObjectFactory.Initialize(x =>
            {
                x.For<IWcfInstitutionService>().Use(regular);
                x.For<IWcfEpjApiInstitutionService>().Use(epjApi);
            });
            var cache = new InstitutionCache(new StructureMapServiceLocator(), new Clock());

            // Inside a RequestScope the cache loads from the EPJ API's service, so clinic is the
            // first institution.
            using (new RequestScope())
            {
                Assert.Same(clinic, cache.GetFirstInstitution());
            }

            // No load of the regular service shows that clinic did not come from it.
            Assert.Equal(0, regular.Loads);
        }
    }
}
