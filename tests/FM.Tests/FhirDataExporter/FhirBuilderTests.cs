using System;
using System.Linq;
using System.Xml.Linq;
using FM.Core.Repositories.Impl;
using FM.FhirDataExporter.Builders;
using Hl7.Fhir.Serialization;
using Xunit;

namespace FM.Tests.FhirDataExporter
{
    // The FHIR exporter builds resources from the institution's entities and stores each one as
    // FHIR XML (ResourceRepository serializes with FhirXmlSerializer and these settings).
    public class FhirBuilderTests
    {
        private static readonly XNamespace Fhir = "http://hl7.org/fhir";

        private static XElement Stored(Hl7.Fhir.Model.Resource resource)
        {
            var settings = new SerializerSettings { Pretty = false, TrimWhiteSpacesInXml = false, AppendNewLine = false };
            return XElement.Parse(new FhirXmlSerializer(settings).SerializeToString(resource));
        }

        [Fact]
        public void A_patients_doctor_is_exported_as_an_sfm_Practitioner_with_its_HPR_number()
        {
            var id = Guid.NewGuid();
            var doctor = new PatientResponsibleDoctorEntity { Id = id, HprId = "123456" };

            var xml = Stored(PractitionerBuilder.BuildPractitioner(doctor));

            Assert.Equal(Fhir + "Practitioner", xml.Name);
            Assert.Equal(id.ToString(), xml.Element(Fhir + "id").Attribute("value").Value);
            Assert.Equal("http://ehelse.no/fhir/StructureDefinition/sfm-Practitioner",
                xml.Element(Fhir + "meta").Element(Fhir + "profile").Attribute("value").Value);
            var identifier = xml.Elements(Fhir + "identifier").Single();
            Assert.Equal("urn:oid:2.16.578.1.12.4.1.4.4", identifier.Element(Fhir + "system").Attribute("value").Value);
            Assert.Equal("123456", identifier.Element(Fhir + "value").Attribute("value").Value);
        }

        [Fact]
        public void A_multidose_doctor_without_a_numeric_HPR_number_is_exported_without_identifier()
        {
            var doctor = new MultidoseDoctorEntity { Id = Guid.NewGuid(), Hpr = "ukjent" };

            var xml = Stored(PractitionerBuilder.BuildPractitioner(doctor));

            Assert.Equal(Fhir + "Practitioner", xml.Name);
            Assert.Empty(xml.Elements(Fhir + "identifier"));
        }
    }
}
