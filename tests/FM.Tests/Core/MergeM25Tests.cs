/*
 * Tests that MergeM25 merges the M252 and M253 messages of an M912 into one list. Each message is
 * built as MsgHead XML bytes, and the decoder recorder parses these bytes directly. The test gives
 * both messages the same GenDate and checks that both are marked as included and that only the
 * M252's entry is kept in the merged list.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Xml.Linq;

    using FM.Common.DataModel.M912.V2014_01_21;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.Framework;
    using FM.Core;
    using FM.Core.Businesslogic.ReseptFormidler;
    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// The M25 messages of an M912 are merged into one list of medicines in use, led by the newest message.
    /// </summary>
    public class MergeM25Tests
    {
        /// <summary>
        /// The type string goes into both the ERM message type and the M25 namespace, so "252"
        /// yields an m252 document; the entry's SistEndret is the same value as GenDate.
        /// </summary>
        private static byte[] Message(string type, string genDate, string id)
        {
            return Encoding.UTF8.GetBytes(
                "<MsgHead xmlns='http://www.kith.no/xmlstds/msghead/2006-05-24'><MsgInfo><Type V='ERM" + type + "' DN='Varer i bruk'/>" +
                "<GenDate>" + genDate + "</GenDate><MsgId>" + Guid.NewGuid() + "</MsgId></MsgInfo><Document><RefDoc><MsgType V='XML' DN='XML-instans'/><Content>" +
                "<LegemidlerIBruk xmlns='http://www.kith.no/xmlstds/eresept/m" + type + "/2013-10-08'><EnkeltoppforingLIB><Id>" + id + "</Id>" +
                "<SistEndret>" + genDate + "</SistEndret></EnkeltoppforingLIB></LegemidlerIBruk></Content></RefDoc></Document></MsgHead>");
        }

        [Fact]
        public void WhenTheM252AndTheM253HaveTheSameGenDateTheM252LeadsAndItsLinesAreKept()
        {
            // Parses the bytes as plain UTF-8 XML, so the test messages need no base64 step.
            var decoder = new CallRecorder<ITryToParseAndValidateXmlFromBase64>()
                .Answer("TryParseAndValidateXml", a => (MsgHead)XElement.Parse(Encoding.UTF8.GetString((byte[])a[0])));
            // Every registration reports success, so no message is left out at this step.
            var repository = new CallRecorder<IM25MessagesRepository>().Answer("RegisterM25Message", a => true);
            var m912 = new Multidosepasient();
            // Both messages carry the same GenDate, which leaves the tie to the merge itself.
            m912.VarerIBrukB64.Add(Message("252", "2026-03-05T10:00:00", "8c5d4f2e-0000-4000-8000-000000000252"));
            m912.VarerIBrukB64.Add(Message("253", "2026-03-05T10:00:00", "8c5d4f2e-0000-4000-8000-000000000253"));

            var merged = new MergeM25(repository.Instance, decoder.Instance, new CallRecorder<IServerConfiguration>().Instance).Merge(m912, Guid.NewGuid());

            Assert.True(merged.IncludesM252 && merged.IncludesM253);
            // Only the M252's entry id is expected, so the M253's line is not added alongside it.
            Assert.Equal(new[] { "8c5d4f2e-0000-4000-8000-000000000252" }, merged.MergedM25.EnkeltoppforingLIB.Select(l => l.Id));
        }
    }
}
