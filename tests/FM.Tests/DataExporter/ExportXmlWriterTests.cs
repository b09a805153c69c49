/*
 * Writes a small patient and a small users-and-institutions export through ExportXmlWriter into
 * memory, parses the bytes back with LINQ to XML, and checks root names, child element order,
 * value formats and that nothing was logged. The patient document is also read back through
 * PasientExport.Parse, so the written XML round-trips into the generated type.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13;
using FM.DataExporter.ExportLogic;
using Xunit;

namespace FM.Tests.DataExporter
{
    // The XML exporter writes each patient as a PasientExport document and the institution's users,
    // institutions and templates as one ExportImport document, both through ExportXmlWriter.
    public class ExportXmlWriterTests
    {
        /// <summary>
        /// Each element looked up below is in this namespace; a lookup by local name alone would
        /// find nothing.
        /// </summary>
        private static readonly XNamespace Ns = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13";

        /// <summary>
        /// Appends every logged message to one string so a test can assert that the writer logged
        /// nothing.
        /// </summary>
        private class ExportLog : IExportLog
        {
            public string Logged = "";
            public void StartLog() { }
            public void Log(string message) { Logged += message; }
        }

        [Fact]
        public void A_patient_is_written_as_a_PasientExport_document_in_schema_order()
        {
            var patient = new PasientExport
            {
                Id = "Pasient-a",
                DemografiskInfo = new PasientExport.DemografiskInfoLocalType
                {
                    FamilyName = "Nordmann",
                    GivenName = "Kari",
                    Sex = new CS { V = "2", DN = "Kvinne" },
                    Nationality = new CS { V = "NO", DN = "Norge" },
                    // Set after Nationality, written before it: the schema's sequence decides.
                    DateOfBirth = new DateTime(1950, 1, 2),
                },
                Meldinger = new PasientExport.MeldingerLocalType()
            };
            // Ident is a collection on DemografiskInfo filled after the initializer; it is written
            // last among the demographic elements.
            patient.DemografiskInfo.Ident.Add(new Ident { Id = "12345678901", TypeId = new CV { V = "FNR", S = "2.16.578.1.12.4.1.1.8116", DN = "Fødselsnummer" } });
            patient.Meldinger.Melding.Add(new PasientExport.MeldingerLocalType.MeldingLocalType
            {
                MsgId = "msg-1", GenDate = new DateTime(2020, 3, 4, 5, 6, 7), Type = new CS { V = "ERM1", DN = "Resept" },
                MeldingsFil = "msg-1.xml", Korrespondance = false
            });
            var log = new ExportLog();
            var stream = new MemoryStream();

            // Wait blocks until the asynchronous write has finished, so the stream is complete
            // before it is read back.
            new ExportXmlWriter(log).ArchivePatientDataToXmlAsync(stream, patient).Wait();

            // Decoding keeps a leading byte order mark as a character; it is trimmed so that the
            // root element is the first thing XDocument.Parse sees.
            var root = XDocument.Parse(System.Text.Encoding.UTF8.GetString(stream.ToArray()).TrimStart('\uFEFF')).Root;
            // An empty log shows the write went through without the writer logging anything.
            Assert.Equal("", log.Logged);
            Assert.Equal(Ns + "PasientExport", root.Name);
            Assert.Equal(new[] { "Id", "DemografiskInfo", "Meldinger" }, root.Elements().Select(e => e.Name.LocalName));
            var info = root.Element(Ns + "DemografiskInfo");
            Assert.Equal(new[] { "FamilyName", "GivenName", "Sex", "DateOfBirth", "Nationality", "Ident" }, info.Elements().Select(e => e.Name.LocalName));
            // The DateTime is written as a date alone, "1950-01-02", with no time part.
            Assert.Equal("1950-01-02", info.Element(Ns + "DateOfBirth").Value);
            Assert.Equal("FNR", info.Element(Ns + "Ident").Element(Ns + "TypeId").Attribute("V").Value);
            // Parsing the written root back into PasientExport shows the names and order match
            // what the generated type reads.
            var message = PasientExport.Parse(root.ToString()).Meldinger.Melding.Single();
            Assert.Equal("msg-1.xml", message.MeldingsFil);
            Assert.Equal("ERM1", message.Type.V);
        }

        [Fact]
        public void Users_and_institutions_are_written_as_one_ExportImport_document()
        {
            var export = new ExportImport
            {
                Brukere = new ExportImport.BrukereLocalType()
            };
            export.Brukere.Helseperson.Add(new ExportImport.BrukereLocalType.HelsepersonLocalType
            {
                Id = "bruker-1", Brukernavn = "kari", Brukertype = "Lege", Aktiv = true, FamilyName = "Nordmann", GivenName = "Kari"
            });
            export.Institusjon.Add(new ExportImport.InstitusjonLocalType { Id = "inst-1", Navn = "Sykehjemmet" });
            var stream = new MemoryStream();

            new ExportXmlWriter(new ExportLog()).WriteExportImportToXml(stream, export);

            var root = XDocument.Parse(System.Text.Encoding.UTF8.GetString(stream.ToArray()).TrimStart('\uFEFF')).Root;
            Assert.Equal(Ns + "ExportImport", root.Name);
            // Only the two filled parts appear; the other members of ExportImport produce no
            // elements here.
            Assert.Equal(new[] { "Brukere", "Institusjon" }, root.Elements().Select(e => e.Name.LocalName));
            var user = root.Element(Ns + "Brukere").Element(Ns + "Helseperson");
            Assert.Equal("kari", user.Element(Ns + "Brukernavn").Value);
            // The boolean Aktiv is written in XML's lower-case form.
            Assert.Equal("true", user.Element(Ns + "Aktiv").Value);
            Assert.Equal("Sykehjemmet", root.Element(Ns + "Institusjon").Element(Ns + "Navn").Value);
        }
    }
}
