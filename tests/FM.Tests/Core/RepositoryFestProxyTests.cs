/*
 * Deserializes a small FEST answer with XmlSerializer and checks values from three catalogues. It
 * then serializes the object again and finds two of those values in the written XML by namespace.
 */
namespace FM.Tests.Core
{
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using System.Xml.Serialization;

    using FM.Core.Repositories.FestWebService;

    using Xunit;

    /// <summary>
    /// The FEST service proxy's message type as the FEST client reads an answer and writes it on as a document
    /// (FestWebServiceImpl.SerializeMessage): the catalogues come through with their content.
    /// </summary>
    public class RepositoryFestProxyTests
    {
        /// <summary>
        /// Catalogue wrappers, Oppf entries and Diagnose live in this namespace.
        /// </summary>
        private const string M30 = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08";
        /// <summary>
        /// The prescribing content under the f: prefix, such as Virkestoff and Naringsmiddel, lives
        /// in this namespace.
        /// </summary>
        private const string Forskrivning = "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08";

        /// <summary>
        /// One entry in each of KatVirkestoff, KatHandelsvare and KatDiagnose. The Handelsvare
        /// entry holds a Naringsmiddel with a strength, form and substance.
        /// </summary>
        private const string Message =
            "<FEST xmlns='" + M30 + "' xmlns:f='" + Forskrivning + "'>" +
            "<HentetDato>2024-01-02T03:04:05</HentetDato><GyldigFradatoHelfo>2024-01-01</GyldigFradatoHelfo>" +
            "<KatVirkestoff><OppfVirkestoff><Id>ID_O1</Id><Tidspunkt>2024-01-01T00:00:00</Tidspunkt><Status V='A' DN='Aktiv'/>" +
            "<f:Virkestoff><f:Id>ID_V1</f:Id><f:Navn>Paracetamol</f:Navn><f:RefVirkestoff>ID_V2</f:RefVirkestoff></f:Virkestoff></OppfVirkestoff></KatVirkestoff>" +
            "<KatHandelsvare><OppfHandelsvare><Id>ID_O2</Id><Tidspunkt>2024-01-01T00:00:00</Tidspunkt><Status V='A' DN='Aktiv'/>" +
            "<f:Naringsmiddel><f:Nr>123</f:Nr><f:Navn>Drikk</f:Navn><f:StyrkeFormStoff><f:Styrke>1</f:Styrke><f:Form>flytende</f:Form><f:Stoff>protein</f:Stoff></f:StyrkeFormStoff></f:Naringsmiddel></OppfHandelsvare></KatHandelsvare>" +
            "<KatDiagnose><OppfDiagnose><Id>ID_O3</Id><Tidspunkt>2024-01-01T00:00:00</Tidspunkt><Status V='A' DN='Aktiv'/>" +
            "<Diagnose><Id>ID_D1</Id><Diagnosekode V='J01' S='2.16.578.1.12.4.1.1.7170' DN='Sinusitt'/><Behandling><Beskrivelse>Akutt</Beskrivelse>" +
            "<Legemiddelforslag><VirkestoffnavnForm>Fenoksymetylpenicillin tablett</VirkestoffnavnForm><RefLegemiddelVirkestoff>ID_LV1</RefLegemiddelVirkestoff></Legemiddelforslag></Behandling></Diagnose></OppfDiagnose></KatDiagnose>" +
            "</FEST>";

        [Fact]
        public void TheCataloguesOfAFestAnswerAreReadAndWrittenOnWithTheirContent()
        {
            var serializer = new XmlSerializer(typeof(FEST));
            var fest = (FEST)serializer.Deserialize(new StringReader(Message));

            Assert.Equal("Paracetamol", fest.KatVirkestoff.Single().Virkestoff.Navn);
            // The Handelsvare content is read into the Item property, and its runtime type shows
            // which element was read.
            var naringsmiddel = Assert.IsType<Naringsmiddel>(fest.KatHandelsvare.Single().Item);
            Assert.Equal("protein", naringsmiddel.StyrkeFormStoff.Stoff);
            // Behandling and Legemiddelforslag are collections, each holding one element here.
            var forslag = fest.KatDiagnose.Single().Diagnose.Behandling.Single().Legemiddelforslag.Single();
            Assert.Equal("ID_LV1", forslag.RefLegemiddelVirkestoff.Single());

            var written = new StringWriter();
            serializer.Serialize(written, fest);
            var document = XDocument.Parse(written.ToString());
            // After the round trip, Naringsmiddel and its Nr must still be written in the
            // forskrivning namespace.
            Assert.Equal("123", document.Descendants(XName.Get("Naringsmiddel", Forskrivning)).Single().Element(XName.Get("Nr", Forskrivning)).Value);
            // Diagnosekode stays in the M30 namespace and keeps its code in the V attribute.
            Assert.Equal("J01", (string)document.Descendants(XName.Get("Diagnosekode", M30)).Single().Attribute("V"));
        }
    }
}
