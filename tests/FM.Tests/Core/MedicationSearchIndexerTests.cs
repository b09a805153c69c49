/*
 * Tests what MedicationSearchIndexer writes into a MedicationSearchData row for a preparation and
 * for a prescription template, and that the bootstrapped container resolves the indexer and two
 * link builders. Indexer registers answers for the short-dose and ingredient recorders and builds
 * the indexer with bare recorders for the rest. The preparation test reads the returned row
 * directly. The template test passes a real FmDataContext whose database cannot be reached, and
 * inspects the rows left pending in that context. The ObjectFactory collection keeps these tests
 * from running in parallel with the others that bootstrap the same static container.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Reflection;
    using System.Xml.Linq;

    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Common.DataModel.M30.V2013_10_08;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.Framework;
    using FM.Core.AppServer;
    using FM.Core.Businesslogic.LinkBuilders;
    using FM.Core.Businesslogic.Medication;
    using FM.Core.Businesslogic.Medication.SearchIndexing;
    using FM.Core.Repositories;
    using FM.Core.Repositories.Impl;

    using StructureMap;

    using Xunit;

    using Virkestoff = FM.Common.DataModel.Forskrivning.V2013_10_08.Virkestoff;

    /// <summary>
    /// What the medication search index (MedicationSearchData, read by MedicationSearch and
    /// WcfMedicationSearchService) holds for a preparation and for a prescription template. The catalogue's
    /// ingredient lookup and the short-dose links are recorders answering for the items made here; a template's row
    /// goes into the caller's data context (its terms are written at once, to the database, which is not here).
    /// </summary>
    [Collection("ObjectFactory")]
    public class MedicationSearchIndexerTests
    {
        /// <summary>
        /// Kept as fields so Indexer can register answers before handing out their instances.
        /// </summary>
        private readonly CallRecorder<IKortdoseRepository> kortdoses = new CallRecorder<IKortdoseRepository>();
        private readonly CallRecorder<IVirkestoffRepository> virkestoffs = new CallRecorder<IVirkestoffRepository>();

        private MedicationSearchIndexer Indexer()
        {
            // One short dose with code, display name, short text and dose unit; each of the four
            // ends up as a separate attribute of the indexed dosing element.
            this.kortdoses.Answer("GetForPreparation", a => new List<KortdoseAndDoseUnit>
            {
                new KortdoseAndDoseUnit { ShortDose = new CodedValue { V = "K5", DN = "5 ml 3 ganger daglig", OT = "5 ml x 3" }, DoseUnit = new CodedValue { V = "ML" } }
            });
            // Two ingredients listed Morfin first; the second name holds a raw '&' so the test can
            // see how names are written into the ingredient XML.
            this.virkestoffs.Answer("GetOppfVirkestoffsByPreparation", a => new List<OppfVirkestoff>
            {
                new OppfVirkestoff { Virkestoff = new Virkestoff { Id = "ID_MORFIN", Navn = "Morfin" } },
                new OppfVirkestoff { Virkestoff = new Virkestoff { Id = "ID_ATROPIN", Navn = "Atropin & co" } }
            });
            // Data context, dosing helper and service locator are bare recorders; the preparation
            // path runs without answers from them.
            return new MedicationSearchIndexer(new CallRecorder<IDataContextProvider>().Instance, this.kortdoses.Instance, this.virkestoffs.Instance,
                new CallRecorder<IDosingHelper>().Instance, new CallRecorder<IServiceLocator>().Instance);
        }

        [Fact]
        public void TheServersContainerGivesTheIndexerAndTheCatalogueLinkBuilders()
        {
            // Bootstrap fills the static ObjectFactory; the lookups run inside a RequestScope.
            ApplicationServerBootstrapper.Bootstrap();
            using (new RequestScope())
            {
                Assert.IsType<MedicationSearchIndexer>(ObjectFactory.GetInstance<IMedicationSearchIndexer>());
                Assert.IsType<OppfVarselSlvEntityLinkBuilder>(ObjectFactory.GetInstance<IOppfVarselSlvEntityLinkBuilder>());
                Assert.IsType<AutomaticFestRecordLinkBuilder>(ObjectFactory.GetInstance<IAutomaticFestRecordLinkBuilder>());
            }
        }

        [Fact]
        public void APreparationIsIndexedUnderItsIdWithItsIngredientsDosingPackageAndOwner()
        {
            // PackageSize and PackageUnit together give the Amount text, and Form's display name
            // gives LegemiddelForm.
            var preparation = new Preparation
            {
                Id = Guid.NewGuid(), Name = "Morfin mikstur", Form = new CodedValue { V = "53", DN = "Mikstur" }, PackageSize = 100, PackageUnit = "ml",
                OrganizationId = Guid.NewGuid(), UserId = Guid.NewGuid(), Active = true, Items = new List<IPreparationItem>()
            };

            // No data context is passed; the row comes back as the return value.
            var data = this.Indexer().IndexSinglePreparation(null, preparation, false);

            Assert.Equal(preparation.Id.ToString(), data.Id);
            Assert.Equal(preparation.Id.ToString(), data.ItemId);
            // 'B' marks a preparation row; a template row carries 'T'.
            Assert.Equal('B', data.ItemType);
            Assert.Equal("Morfin mikstur", data.NameFormStrength);
            Assert.Equal("Mikstur", data.LegemiddelForm);
            // Amount is the size, a space and the unit: 100 and "ml" give "100 ml".
            Assert.Equal("100 ml", data.Amount);
            Assert.Equal(100, data.PackageSize);
            Assert.Equal(preparation.OrganizationId, data.OrganizationUnitId);
            Assert.Equal(preparation.UserId, data.ItemUserId);
            // The hash is expected over the ingredient ids in alphabetical order, ID_ATROPIN
            // before ID_MORFIN, even though the catalogue lists Morfin first.
            Assert.Equal(VirkestoffHasher.Hash(new[] { "ID_ATROPIN", "ID_MORFIN" }), data.VirkestoffsHash);
            // A preparation carries no flags, as an empty string rather than null.
            Assert.Equal(string.Empty, data.Flags);

            // As WcfMedicationSearchService reads them: every '&' escaped before parsing.
            var ingredients = XElement.Parse(data.ActiveIngredient.Replace("&", "&amp;")).Elements("Ingredient").ToList();
            // Names keep the catalogue order and their '&', and Sorting numbers them from 1 in
            // that order.
            Assert.Equal(new[] { "Morfin", "Atropin & co" }, ingredients.Select(i => i.Element("Name").Value));
            Assert.Equal(new[] { "1", "2" }, ingredients.Select(i => i.Element("Sorting").Value));
            var dose = XElement.Parse(data.Dosing).Elements("kd").Single();
            // The single kd element maps v to the code, ot to the short text, dn to the display
            // name and du to the dose unit's code.
            Assert.Equal(new[] { "K5", "5 ml x 3", "5 ml 3 ganger daglig", "ML" }, new[] { "v", "ot", "dn", "du" }.Select(a => (string)dose.Attribute(a)));
        }

        [Fact]
        public void ATemplateIsIndexedUnderItsIdInCapitalsAsATemplateOfItsMedicationsTypeWithTheCallersChanges()
        {
            // The prescription is a VibItem built from an M1 message head, with a free-text
            // medication id and one ingredient.
            ApplicationServerBootstrapper.Bootstrap();
            var prescription = new VibItem(null, (MsgHead)XElement.Parse(
                "<MsgHead xmlns='http://www.kith.no/xmlstds/msghead/2006-05-24'><MsgInfo><Type V='ERM1' DN='Resept'/><MIGversion>v1.2 2006-05-24</MIGversion>" +
                "<GenDate>2026-03-05T10:00:00</GenDate><MsgId>7d1c9b6e-0f4a-4c55-9c1e-1d2b3c4d5e6f</MsgId></MsgInfo><Document><RefDoc><MsgType V='XML' DN='XML-instans'/><Content>" +
                "<Resept xmlns='http://www.kith.no/xmlstds/eresept/m1/2013-10-08' xmlns:fs='http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08'>" +
                "<Forskrivningsdato>2026-03-05</Forskrivningsdato><Utloper>2027-03-05</Utloper><RefNr>R1</RefNr>" +
                "<ReseptDokLegemiddel><Varegruppekode V='1' DN='Legemiddel'/><Antall>1</Antall><Reiterasjon>0</Reiterasjon>" +
                "<fs:Forskrivning><fs:Bruksomrade>Mot hoste</fs:Bruksomrade><fs:Bruk V='1' DN='Fast'/></fs:Forskrivning></ReseptDokLegemiddel>" +
                "<OppdatertFest>2026-03-01T08:30:00</OppdatertFest></Resept></Content></RefDoc></Document></MsgHead>"), null)
            {
                PrescriptionProperties = new PrescriptionProperties { FreeTextMedicationId = Guid.NewGuid() },
                VirkestoffList = new List<IActiveIngredient> { new ActiveIngredient("ID_KODEIN", "Kodein") }
            };
            var template = new PrescriptionTemplateEntity { Id = Guid.NewGuid(), Name = "Hostesaft kveld", PrescriptionId = Guid.NewGuid(), OrganizationId = Guid.NewGuid() };
            // Connect Timeout=1 keeps the failing database call short; the context is held as
            // object, so the indexer is called by reflection.
            var db = Activator.CreateInstance(typeof(FmDataContext), new SqlConnection("Data Source=localhost;Initial Catalog=FM;Connect Timeout=1"));

            // The row is staged in the caller's context; the terms' insert then meets the missing database.
            var failure = Assert.ThrowsAny<TargetInvocationException>(() =>
                typeof(MedicationSearchIndexer).GetMethod(nameof(MedicationSearchIndexer.IndexSingleTemplate)).Invoke(this.Indexer(), new[] { db, template, prescription }));
            // Reflection wraps the thrown exception, so the database error is checked as its inner
            // exception.
            Assert.IsAssignableFrom<System.Data.Common.DbException>(failure.InnerException);

            // GetChangeSet shows the rows the context still has pending for insert, including the
            // search row staged before the failure.
            var changes = db.GetType().GetMethod("GetChangeSet").Invoke(db, null);
            var data = ((IEnumerable)changes.GetType().GetProperty("Inserts").GetValue(changes, null)).OfType<MedicationSearchData>().Single();
            // A template's id is written in capitals, unlike a preparation's, and ItemId repeats
            // it.
            Assert.Equal(template.Id.ToString().ToUpper(), data.Id);
            Assert.Equal(data.Id, data.ItemId);
            Assert.Equal('T', data.ItemType);
            // Flags names the template type, F for this prescription, which has only a free-text
            // medication id set.
            Assert.Equal("TemplateType(F);", data.Flags);
            Assert.Equal("Hostesaft kveld", data.NameFormStrength);
            Assert.Equal(template.OrganizationId, data.OrganizationUnitId);
            // A template carries the organization but no user.
            Assert.Null(data.ItemUserId);
            // The hash is taken from the prescription's VirkestoffList, here the one Kodein id.
            Assert.Equal(VirkestoffHasher.Hash(new[] { "ID_KODEIN" }), data.VirkestoffsHash);
        }
    }
}
