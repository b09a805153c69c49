/*
 * Builds samstemming records with SamstemmingConverter.FromLibItemInfo. Each LibItemInfo is
 * created without running a constructor: one has no Item, and one holds an ERM1 prescription
 * parsed from XML. Each converter gets eighteen dependencies, most of them null. The clock is a
 * real SystemClock and the other supplied dependencies are recorders. Only the second test answers
 * the active-substance and package lookups.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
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
    /// A samstemming record is built from a list item that carries no stored prescription.
    /// </summary>
    [Collection("ObjectFactory")]
    public class SamstemmingConverterLibItemInfoTests
    {
        [Fact]
        public void AListItemWithoutItsStoredPrescriptionStillGivesARecord()
        {
            // Only the clock, privilege check, user information and server configuration are
            // supplied; the other fourteen dependencies are null.
            var converter = new SamstemmingConverter(null, null, null, null, new SystemClock(), new CallRecorder<ICheckUserPrivilege>().Instance,
                new CallRecorder<IUserInformation>().Instance, null, new CallRecorder<IServerConfiguration>().Instance, null, null, null, null, null, null, null, null, null);
            // No constructor runs, so the item has no Item. Only the VibItemId set next has a
            // value.
            var listItem = (LibItemInfo)FormatterServices.GetUninitializedObject(typeof(LibItemInfo));
            // Sets the id through the property declared on VibItemInfoBase.
            typeof(VibItemInfoBase).GetProperty(nameof(VibItemInfoBase.VibItemId)).SetValue(listItem, Guid.NewGuid());

            // With fromM25 true the record is external. Since there is no prescription, Type stays
            // null and InternalId is the list item's id.
            var record = converter.FromLibItemInfo(listItem, fromM96: false, fromM25: true);

            // The record's InternalId comes straight from the list item's VibItemId.
            Assert.Equal(listItem.VibItemId, record.InternalId);
            Assert.Null(record.Type);
            Assert.True(record.IsExternal);
        }

        [Fact]
        public void APrescriptionWithoutAmountShowsTheCountTimesTheFestPackageSize()
        {
            // Bootstrap runs before the MsgHead below is parsed, as in the other tests that parse
            // one.
            ApplicationServerBootstrapper.Bootstrap();
            // The package returned by the FEST id lookup holds 100 ml in a FLASKE.
            var pakning = new OppfLegemiddelpakning { Legemiddelpakning = new Legemiddelpakning() };
            pakning.Legemiddelpakning.Pakningsinfo.Add(new Pakningsinfo { Mengde = 100, EnhetPakning = new FM.Common.DataModel.Stds.CV { V = "ml" }, Pakningstype = new FM.Common.DataModel.Stds.CV { V = "FLASKE" } });
            // The active-substance lookups answer empty lists, and GetLegemiddelpakningByFestId
            // answers the package above. The other answered member is the AK item repository; the
            // rest are null.
            var converter = new SamstemmingConverter(null,
                new CallRecorder<IVirkestoffRepository>().Answer("GetSortedVirkestoffByLegemiddelVirkestoff", a => new List<VirkestoffMedStyrke>()).Answer("GetVirkestoffNames", a => new List<string>()).Instance,
                null, null, new SystemClock(), new CallRecorder<ICheckUserPrivilege>().Instance, new CallRecorder<IUserInformation>().Instance, null, new CallRecorder<IServerConfiguration>().Instance,
                new CallRecorder<ILegemiddelRepository>().Answer("GetLegemiddelpakningByFestId", a => pakning).Instance, null, null, null, null, null, null,
                new CallRecorder<ISystemConfigurationAkItemRepository>().Instance, null);
            var listItem = (LibItemInfo)FormatterServices.GetUninitializedObject(typeof(LibItemInfo));
            // The prescription has Antall 2 and names an active substance (LegemiddelVirkestoff)
            // but gives no amount of its own.
            listItem.Item = new VibItem(null, (MsgHead)XElement.Parse(
                "<MsgHead xmlns='http://www.kith.no/xmlstds/msghead/2006-05-24'><MsgInfo><Type V='ERM1' DN='Resept'/><MIGversion>v1.2 2006-05-24</MIGversion>" +
                "<GenDate>2026-03-05T10:00:00</GenDate><MsgId>5b0e2c1a-7d3f-4e8a-9b6c-2f1e0d9c8b7a</MsgId></MsgInfo><Document><RefDoc><MsgType V='XML' DN='XML-instans'/><Content>" +
                "<Resept xmlns='http://www.kith.no/xmlstds/eresept/m1/2013-10-08' xmlns:fs='http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08'>" +
                "<Forskrivningsdato>2026-03-05</Forskrivningsdato><Utloper>2027-03-05</Utloper><RefNr>R2</RefNr>" +
                "<ReseptDokLegemiddel><Varegruppekode V='1' DN='Legemiddel'/><Antall>2</Antall><Reiterasjon>0</Reiterasjon>" +
                "<fs:Forskrivning><fs:Bruksomrade>Hoste</fs:Bruksomrade><fs:LegemiddelVirkestoff><fs:Id>ID_V1</fs:Id></fs:LegemiddelVirkestoff></fs:Forskrivning></ReseptDokLegemiddel>" +
                "</Resept></Content></RefDoc></Document></MsgHead>"), null);

            var record = converter.FromLibItemInfo(listItem, fromM96: false, fromM25: true);

            // The details combine the count and the package, 2 times 100 ml, shown as "2 x 100
            // ml".
            Assert.Equal("2 x 100 ml", record.PackageInformationDetails);
        }
    }
}
