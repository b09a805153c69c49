/*
 * Ack parses a MsgHead whose sender organisation carries the given Ident fragment and passes it to
 * AppRecGenerator.NewAck. The generator's service locator holds a validator that always reports
 * the receipt valid, plus configuration and institution recorders that answer nothing. The tests
 * check that the receipt points back to the received message and addresses the sender by its
 * idents.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.Framework;
    using FM.Core;
    using FM.Core.Repositories;
    using FM.Core.Tib.AppRec;

    using Xunit;

    /// <summary>
    /// The receipt (AppRec) for a received message whose sender names its organisation by
    /// identifiers without a type: the receipt is still made, addressed to that organisation.
    /// </summary>
    public class AppRecGeneratorUntypedIdentTests
    {
        private static global::FM.Common.DataModel.AppRec.V2004_11_20.AppRec Ack(string senderIdents)
        {
            // Only the validator is answered, with (true, empty message), so the receipt passes
            // validation. The configuration and institution recorders return defaults.
            var locator = new ServiceLocatorFake()
                .Add(new CallRecorder<IXDocumentValidator>().Answer("IsValid", a => Tuple.Create(true, string.Empty)).Instance)
                .Add(new CallRecorder<IServerConfiguration>().Instance)
                .Add(new CallRecorder<IInstitutionRepository>().Instance);
            var message = (MsgHead)XElement.Parse(
                "<MsgHead xmlns='http://www.kith.no/xmlstds/msghead/2006-05-24'><MsgInfo><Type V='ERM10' DN='Utleveringsrapport'/>" +
                "<MIGversion>v1.2 2006-05-24</MIGversion><GenDate>2026-03-05T10:00:00</GenDate><MsgId>m-10</MsgId>" +
                "<Sender><Organisation><OrganisationName>Apotek 1</OrganisationName>" + senderIdents + "</Organisation></Sender>" +
                "<Receiver><Organisation><OrganisationName>Sykehuset</OrganisationName><Ident><Id>99</Id></Ident></Organisation></Receiver>" +
                "</MsgInfo></MsgHead>");

            // The clock has no answers, so each of its properties returns its type's default
            // value.
            return new AppRecGenerator(new CallRecorder<IClock>().Instance, locator).NewAck(message);
        }

        [Fact]
        public void ASenderWhoseOnlyIdentifierHasNoTypeGetsAnAck()
        {
            var ack = Ack("<Ident><Id>4711</Id></Ident>");

            Assert.Equal("m-10", ack.OriginalMsgId.Id);
            Assert.Equal("4711", ack.Receiver.HCP.Inst.Id);
            // An ident without TypeId is kept as the receipt's main id, with an empty type value.
            Assert.Equal(string.Empty, ack.Receiver.HCP.Inst.TypeId.V);
        }

        [Fact]
        public void ASenderWithAnUntypedIdentifierBesideItsHerIdGetsAnAckListingItAsAdditionalId()
        {
            // The first ident is typed HER and the second has no type.
            var ack = Ack("<Ident><Id>4711</Id><TypeId V='HER' S='2.16.578.1.12.4.1.1.9051' DN='HER-id'/></Ident><Ident><Id>0815</Id></Ident>");

            Assert.Equal("4711", ack.Receiver.HCP.Inst.Id);
            // The HER-typed id becomes Inst.Id, and the untyped one becomes its only AdditionalId.
            Assert.Equal("0815", ack.Receiver.HCP.Inst.AdditionalId.Single().Id);
        }
    }
}
