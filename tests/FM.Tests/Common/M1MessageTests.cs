/*
 * Builds prescription messages as XML text, parses them into the typed message-head class, and
 * reads, changes and saves the prescription through typed properties. The conversion tests set up
 * the container with CommonRegistry and take converters from it. The root converter takes a whole
 * older message head up to the current prescription or application-reply version. The
 * down-converter takes a current prescription element to the older version. These tests check that
 * fields survive, that restructured elements land in their new places, and that the input stays
 * unchanged.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using FM.Common;
using FM.Common.DataModel.DocumentConverter;
using FM.Common.DataModel.DocumentConverter.V25ToV24;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using StructureMap;
using Xunit;
using Resept2010 = FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Resept;
using Soknadssvar = FM.Common.DataModel.M12.V2017_12_01.Soknadssvar;

namespace FM.Tests.Common
{
    /// <summary>
    /// Prescription messages through the generated message classes: an M1 as the program receives it (a message
    /// head carrying the prescription), and older versions taken to the current one by the root document
    /// converter, the way VibItem.M1ConvertedClone, M5Info and the M12 handler do (and back down, as
    /// ReseptGenerator does for a receiver on the older standard).
    /// </summary>
    [Collection("ObjectFactory")]
    public class M1MessageTests
    {
        /// <summary>
        /// These are the current namespaces of the prescription and of its prescribing part. The
        /// Old pair is the older standard the converters convert from and to.
        /// </summary>
        private const string M1 = "http://www.kith.no/xmlstds/eresept/m1/2013-10-08";
        private const string Fs = "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08";
        private const string M1Old = "http://www.kith.no/xmlstds/eresept/m1/2010-05-01";
        private const string FsOld = "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01";

        /// <summary>
        /// Wraps any document XML in a minimal message head, and the explicit conversion from
        /// XElement gives the typed head.
        /// </summary>
        private static MsgHead Message(string content) => (MsgHead)XElement.Parse(
            "<MsgHead xmlns='http://www.kith.no/xmlstds/msghead/2006-05-24'>" +
            "<MsgInfo><Type V='ERM1' DN='Resept'/><MIGversion>v1.2 2006-05-24</MIGversion>" +
            "<GenDate>2024-03-05T10:00:00</GenDate><MsgId>7d1c9b6e-0f4a-4c55-9c1e-1d2b3c4d5e6f</MsgId></MsgInfo>" +
            "<Document><RefDoc><MsgType V='XML' DN='XML-instans'/><Content>" + content + "</Content></RefDoc></Document></MsgHead>");

        /// <summary>
        /// Builds one prescription in the given namespaces, with its prescribing part under the fs
        /// prefix. The rest argument is spliced in just before the FEST update time, so a test can
        /// add elements that only one version knows.
        /// </summary>
        private static string Resept(string m1, string fs, string rest) =>
            "<Resept xmlns='" + m1 + "' xmlns:fs='" + fs + "'>" +
            "<Forskrivningsdato>2024-03-05</Forskrivningsdato><Utloper>2025-03-05</Utloper><RefNr>R1</RefNr>" +
            "<ReseptDokLegemiddel><Varegruppekode V='1' DN='Legemiddel'/><Antall>2</Antall><Reiterasjon>1</Reiterasjon>" +
            "<fs:Forskrivning><fs:Bruksomrade>Mot smerter</fs:Bruksomrade><fs:Bruk V='1' DN='Fast'/></fs:Forskrivning></ReseptDokLegemiddel>" +
            rest + "<OppdatertFest>2024-03-01T08:30:00</OppdatertFest></Resept>";

        [Fact]
        public void A_received_M1_is_read_changed_and_saved_through_its_typed_classes()
        {
            var message = Message(Resept(M1, Fs, ""));

            // FindSingleDocument locates the prescription inside the head's document content.
            var resept = message.FindSingleDocument<Resept>();
            Assert.Equal(new DateTime(2024, 3, 5), resept.Forskrivningsdato);
            Assert.Equal("R1", resept.RefNr);
            Assert.Equal(2m, resept.ReseptDokLegemiddel.Antall);
            Assert.Equal("Mot smerter", resept.ReseptDokLegemiddel.Forskrivning.Bruksomrade);
            // The element is absent from the XML, so the nullable property reads null.
            Assert.Null(resept.Vernepliktig);

            // Changes made through the typed properties must reach the XML tree, because the
            // assertions below read them back only after saving and reparsing the head.
            resept.ReseptDokLegemiddel.Reiterasjon = 3;
            resept.Utloper = new DateTime(2026, 1, 31);
            resept.Vernepliktig = true;
            var text = new StringWriter();
            message.Save(text);

            var back = ((MsgHead)XElement.Parse(text.ToString())).FindSingleDocument<Resept>();
            Assert.Equal(3, back.ReseptDokLegemiddel.Reiterasjon);
            Assert.Equal(new DateTime(2026, 1, 31), back.Utloper);
            Assert.True(back.Vernepliktig);
            Assert.Equal("Mot smerter", back.ReseptDokLegemiddel.Forskrivning.Bruksomrade);
        }

        [Fact]
        public void An_M1_of_2010_is_converted_up_to_the_current_version_by_the_root_converter()
        {
            // An older prescription for use abroad, whose EEA block names its document code
            // EOSDok.
            var old = Message(Resept(M1Old, FsOld,
                "<Utlending><Konvensjonsland V='SE' DN='Sverige'/><EEA><EOSDok V='1' DN='Europeisk helsetrygdkort'/><EEAId>123</EEAId></EEA></Utlending>"));
            // This class is in the ObjectFactory collection because each conversion test
            // initialises the process-wide ObjectFactory itself.
            ObjectFactory.Initialize(x => x.AddRegistry<CommonRegistry>());

            var converter = ObjectFactory.GetInstance<IRootDocumentConverter>();
            // The converter receives a deep copy of the old head's element. The last assertion
            // relies on this when it checks that the original keeps the old namespace.
            var converted = (MsgHead)converter.ConvertDocument(new XElement(old.Untyped));

            var resept = converted.FindSingleDocument<Resept>();
            Assert.Equal(M1, resept.Untyped.Name.NamespaceName);
            Assert.Equal("R1", resept.RefNr);
            Assert.Equal(new DateTime(2025, 3, 5), resept.Utloper);
            Assert.Equal(1, resept.ReseptDokLegemiddel.Reiterasjon);
            Assert.Equal("Mot smerter", resept.ReseptDokLegemiddel.Forskrivning.Bruksomrade);
            Assert.Equal("1", resept.ReseptDokLegemiddel.Forskrivning.Bruk.V);
            // The EEA id survives, and the EOSDok code reappears as EEADok with the same value.
            Assert.Equal("123", resept.Utlending.EEA.EEAId);
            Assert.Equal("1", resept.Utlending.EEA.EEADok.V);
            // No element anywhere in the converted head keeps either old namespace.
            Assert.DoesNotContain(converted.Untyped.DescendantsAndSelf(), e => e.Name.NamespaceName == M1Old || e.Name.NamespaceName == FsOld);
            // the stored message it came from is left as it was
            Assert.Equal(M1Old, old.Document.First().RefDoc.Content.Any.First().Name.NamespaceName);
        }

        [Fact]
        public void A_current_M1_is_converted_down_to_2010_for_a_receiver_on_the_older_standard()
        {
            var resept = Message(Resept(M1, Fs, "<TidligsteUtlevering>2024-03-10</TidligsteUtlevering>")).FindSingleDocument<Resept>();
            ObjectFactory.Initialize(x => x.AddRegistry<CommonRegistry>());

            var converter = ObjectFactory.GetInstance<IM1V25ToV24DocumentConverter>();
            // The down-converter works on the prescription element itself rather than on a message
            // head, and returns the older typed class.
            var old = (Resept2010)converter.ConvertDocument(resept.Untyped);

            Assert.Equal(M1Old, old.Untyped.Name.NamespaceName);
            Assert.Equal("R1", old.RefNr);
            Assert.Equal(2m, old.ReseptDokLegemiddel.Antall);
            Assert.Equal("Mot smerter", old.ReseptDokLegemiddel.Forskrivning.Bruksomrade);
            // The prescribing part also moves to the older prescribing namespace.
            Assert.Equal(FsOld, old.ReseptDokLegemiddel.Forskrivning.Untyped.Name.NamespaceName);
            // 2010-05-01 has no place for the earliest dispensing date
            Assert.DoesNotContain(old.Untyped.Descendants(), e => e.Name.LocalName == "TidligsteUtlevering");
        }

        [Fact]
        public void An_M12_reply_of_2010_is_taken_to_2017_with_its_rejection_reason_in_a_list()
        {
            // An older application reply with a single rejection-reason element.
            var old = Message("<Soknadssvar xmlns='http://www.kith.no/xmlstds/eresept/m12/2010-07-01'>" +
                              "<Svar_ID>S1</Svar_ID><RefSoknad>0f8fad5b-d9cb-469f-a165-70867728950e</RefSoknad><OmsoktVare>Vare</OmsoktVare>" +
                              "<Beslutning V='2' DN='Avslag'/><Avslagsgrunn V='3' DN='Ikke dokumentert'/><Vedtaksdato>2024-03-01</Vedtaksdato>" +
                              "<VedtaketOmfatter><Varenavn>Vare</Varenavn><GyldigTil>2025-01-01</GyldigTil></VedtaketOmfatter></Soknadssvar>");
            ObjectFactory.Initialize(x => x.AddRegistry<CommonRegistry>());

            var converted = (MsgHead)ObjectFactory.GetInstance<IRootDocumentConverter>().ConvertDocument(new XElement(old.Untyped));

            var reply = converted.FindSingleDocument<Soknadssvar>();
            Assert.Equal("0f8fad5b-d9cb-469f-a165-70867728950e", reply.RefSoknad);
            Assert.Equal("2", reply.Beslutning.V);
            // The current reply holds rejection reasons as a list, so the single old reason
            // becomes the list's only entry, with the same code.
            Assert.Equal("3", reply.Avslagsgrunn.Single().V);
            Assert.Equal(new DateTime(2024, 3, 1), reply.Vedtaksdato);
            Assert.Equal(new DateTime(2025, 1, 1), reply.VedtaketOmfatter.GyldigTil);
        }
    }
}
