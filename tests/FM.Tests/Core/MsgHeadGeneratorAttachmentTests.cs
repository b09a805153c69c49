/*
 * Tests that MsgHeadGenerator.FixMsgHeadForSignature sets the M1 prescription date to the clock's
 * current day even when the prescription is not the first document in the message head. The clock
 * and head validator are recorders with fixed answers, and every other dependency of the generator
 * is null, which this call does not touch.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Xml.Linq;

    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.Framework;
    using FM.Core.Businesslogic.Resept;
    using FM.Core.Repositories;

    using Xunit;

    using Resept = FM.Common.DataModel.M1.V2013_10_08.Resept;

    /// <summary>
    /// A prescription (M1) made ready for signing gets the day of signing as its prescription date, wherever among the
    /// message's documents the prescription stands.
    /// </summary>
    public class MsgHeadGeneratorAttachmentTests
    {
        private const string MsgHeadNs = "http://www.kith.no/xmlstds/msghead/2006-05-24";

        /// <summary>
        /// Wraps XML content as one document of the message, marked as an XML instance.
        /// </summary>
        private static string Document(string content) =>
            $"<Document><RefDoc><MsgType V=\"XML\" DN=\"XML-instans\"/><Content>{content}</Content></RefDoc></Document>";

        [Fact]
        public void APrescriptionAfterAnAttachmentGetsTheDayOfSigning()
        {
            // The attachment comes first and the prescription second, so the generator has to look
            // past the first document to find it.
            var message = (MsgHead)XElement.Parse(
                $"<MsgHead xmlns=\"{MsgHeadNs}\"><MsgInfo><Type V=\"ERM1\" DN=\"Resept\"/><MsgId>m1-1</MsgId>" +
                "<Sender><Organisation><OrganisationName>Testsykehuset</OrganisationName></Organisation></Sender>" +
                "<Receiver><Organisation><OrganisationName>Reseptformidleren</OrganisationName></Organisation></Receiver></MsgInfo>" +
                Document("<Vedlegg xmlns=\"urn:test:attachment\"/>") +
                Document("<Resept xmlns=\"http://www.kith.no/xmlstds/eresept/m1/2013-10-08\"><Forskrivningsdato>2026-01-01</Forskrivningsdato></Resept>") +
                "</MsgHead>");
            // The clock's time of day is set apart from midnight; the assert compares only the
            // date.
            var clock = new CallRecorder<IClock>().Answer("get_Now", a => new DateTime(2026, 12, 13, 10, 0, 0));
            // The validator reports the head valid with an empty message, so preparing the head is
            // not stopped.
            var validator = new CallRecorder<IMsgHeadValidator>().Answer("IsValid", a => Tuple.Create(true, string.Empty));
            var generator = new MsgHeadGenerator(clock.Instance, null, null, null, null, validator.Instance, null);

            // The head is changed in place; the receiver is the prescription intermediary, and the
            // remaining arguments are left null or false.
            generator.FixMsgHeadForSignature(message, MsgHeadReceiver.Rf, null, false, null, null);

            // The prescription date must become the clock's day, replacing the older date written
            // in the document.
            Assert.Equal(new DateTime(2026, 12, 13), message.FindSingleDocument<Resept>().Forskrivningsdato.Date);
        }
    }
}
