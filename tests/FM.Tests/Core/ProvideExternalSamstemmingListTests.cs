/*
 * Drives ProvideExternalSamstemmingList.GetList with items built by VibItem's message constructor
 * from ERM1 MsgHead XML. The tests check two results. The first is the flag saying the registry
 * list holds non-LIB prescriptions. The second is the packing size filled into a delivery summary
 * from the drug repository. Each test calls ApplicationServerBootstrapper.Bootstrap before
 * parsing. The ObjectFactory collection keeps these tests from running in parallel with other
 * classes in that xUnit collection. Dependencies the path does not reach are null; the clock is
 * always a recorder.
 */
namespace FM.Tests.Core
{
    using System.Collections.Generic;
    using System.Xml.Linq;

    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Common.DataModel.Forskrivning.V2013_10_08;
    using FM.Common.DataModel.M30.V2013_10_08;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.Framework;
    using FM.Core;
    using FM.Core.AppServer;
    using FM.Core.Businesslogic.Samstemming;
    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// The external side of samstemming (ProvideExternalSamstemmingList) built from the registry's prescriptions
    /// alone; the M1s are read through the server's own converter.
    /// </summary>
    [Collection("ObjectFactory")]
    public class ProvideExternalSamstemmingListTests
    {
        [Fact]
        public void ANonLibPrescriptionIsReportedEvenWhenAVaccineComesAfterIt()
        {
            ApplicationServerBootstrapper.Bootstrap();
            // The Forskrivning has Bruk V='4'. The test asserts that the parsed item then counts
            // as both LIB and vaccine.
            var vaccine = new VibItem(null, (MsgHead)XElement.Parse(
                "<MsgHead xmlns='http://www.kith.no/xmlstds/msghead/2006-05-24'><MsgInfo><Type V='ERM1' DN='Resept'/><MIGversion>v1.2 2006-05-24</MIGversion>" +
                "<GenDate>2026-03-05T10:00:00</GenDate><MsgId>5b0e2c1a-7d3f-4e8a-9b6c-2f1e0d9c8b7a</MsgId></MsgInfo><Document><RefDoc><MsgType V='XML' DN='XML-instans'/><Content>" +
                "<Resept xmlns='http://www.kith.no/xmlstds/eresept/m1/2013-10-08' xmlns:fs='http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08'>" +
                "<Forskrivningsdato>2026-03-05</Forskrivningsdato><Utloper>2027-03-05</Utloper><RefNr>R2</RefNr>" +
                "<ReseptDokLegemiddel><Varegruppekode V='1' DN='Legemiddel'/><Antall>1</Antall><Reiterasjon>0</Reiterasjon>" +
                "<fs:Forskrivning><fs:Bruksomrade>Influensa</fs:Bruksomrade><fs:Bruk V='4' DN='Vaksine'/><fs:LegemiddelMerkevare/></fs:Forskrivning></ReseptDokLegemiddel>" +
                "</Resept></Content></RefDoc></Document></MsgHead>"), null);
            // Only the clock is supplied; the other nine dependencies are null.
            var list = new ProvideExternalSamstemmingList(null, null, null, null, null, null, null, null, null, new CallRecorder<IClock>().Instance);

            // The list holds an empty VibItem first and the vaccine last.
            // M96ContainsNonLibPrescriptions is expected to be true even though a LIB vaccine is
            // the final item read.
            var result = list.GetList(null, new List<VibItem> { new VibItem(), vaccine }, new PatientItem(), null, false);

            Assert.True(vaccine.IsLib && vaccine.IsVaccine);
            Assert.True(result.M96ContainsNonLibPrescriptions);
        }

        [Fact]
        public void ADeliveryWithoutPackingSizeGetsTheSizeOfTheFestPackage()
        {
            ApplicationServerBootstrapper.Bootstrap();
            // A minimal M1 with Bruk V='1' and MsgId R-1. Its single delivery summary has a VareNr
            // but no packing size.
            var m96 = new VibItem(null, (MsgHead)XElement.Parse(
                "<MsgHead xmlns='http://www.kith.no/xmlstds/msghead/2006-05-24'><MsgInfo><Type V='ERM1' DN='Resept'/><MIGversion>v1.2 2006-05-24</MIGversion>" +
                "<GenDate>2026-03-05T10:00:00</GenDate><MsgId>R-1</MsgId></MsgInfo><Document><RefDoc><MsgType V='XML' DN='XML-instans'/><Content>" +
                "<Resept xmlns='http://www.kith.no/xmlstds/eresept/m1/2013-10-08' xmlns:fs='http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08'>" +
                "<ReseptDokLegemiddel><fs:Forskrivning><fs:Bruk V='1' DN='Fast'/><fs:LegemiddelMerkevare/></fs:Forskrivning></ReseptDokLegemiddel>" +
                "</Resept></Content></RefDoc></Document></MsgHead>"), null) { DeliverySummaries = new List<DeliverySummaryInfo> { new DeliverySummaryInfo { VareNr = "123456" } } };
            // The repository's answer to GetLegemiddelpakning is one Pakningsinfo of 100 ml in a
            // FLASKE.
            var pakning = new OppfLegemiddelpakning { Legemiddelpakning = new Legemiddelpakning() };
            pakning.Legemiddelpakning.Pakningsinfo.Add(new Pakningsinfo { Mengde = 100, EnhetPakning = new FM.Common.DataModel.Stds.CV { V = "ml" }, Pakningstype = new FM.Common.DataModel.Stds.CV { V = "FLASKE" } });
            // This path uses the converter, the configuration, the drug repository and the
            // wrapper. Only GetLegemiddelpakning is given an answer; the other four services stay
            // null.
            var list = new ProvideExternalSamstemmingList(new CallRecorder<ISamstemmingConverter>().Instance, new CallRecorder<IServerConfiguration>().Instance,
                new CallRecorder<ILegemiddelRepository>().Answer("GetLegemiddelpakning", a => pakning).Instance, new CallRecorder<IWrapVibItemsIntoVibItemInfo>().Instance,
                null, null, null, null, null, new CallRecorder<IClock>().Instance);

            // The single samstemming item carries ReseptId R-1, the same value as the M96 item's
            // MsgId.
            list.GetList(new List<SamstemmingItem> { new SamstemmingItem { ReseptId = "R-1" } }, new List<VibItem> { m96 }, new PatientItem(), null, false);

            // The empty packing size is filled from the package's Mengde, which is 100.
            Assert.Equal(100, m96.DeliverySummaries[0].PackingSize.V);
        }
    }
}
