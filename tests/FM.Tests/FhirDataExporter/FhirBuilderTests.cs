/*
 * Tests the FHIR exporter's builders from entities and M1 messages through to parsed resources.
 * Each test builds resources, joins them in a MedicationBundleBuilder, serializes the bundle to
 * XML and parses it back, then checks the resources and the references between them. Patient, M1
 * and Treatment make the inputs, and Export runs ExportTreatment over each treatment into one
 * builder. Stored and StoredAndReadBack give the XML round trip, and Entry picks out the one
 * resource of a type. Export initializes the static ObjectFactory, which is why the class is in
 * the ObjectFactory collection.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using FM.Common;
using FM.Common.DataModel;
using FM.Common.DataModel.DocumentConverter;
using FM.Common.Framework;
using FM.Core.Repositories.Impl;
using FM.FhirDataExporter.Builders;
using FM.FhirDataExporter.ExportLogic;
using Hl7.Fhir.Model;
using Hl7.Fhir.Serialization;
using StructureMap;
using Xunit;

namespace FM.Tests.FhirDataExporter
{
    // The FHIR exporter builds resources from the institution's entities and stores each one as
    // FHIR XML (ResourceRepository serializes with FhirXmlSerializer and these settings).
    [Collection("ObjectFactory")]
    public class FhirBuilderTests
    {
        /// <summary>
        /// The FHIR XML namespace, needed to find elements by name in the serialized practitioner
        /// tests.
        /// </summary>
        private static readonly XNamespace Fhir = "http://hl7.org/fhir";

        /// <summary>
        /// Serializes without pretty printing, whitespace trimming or a trailing newline, and
        /// parses the text so tests can read elements in the FHIR namespace.
        /// </summary>
        private static XElement Stored(Hl7.Fhir.Model.Resource resource)
        {
            var settings = new SerializerSettings { Pretty = false, TrimWhiteSpacesInXml = false, AppendNewLine = false };
            return XElement.Parse(new FhirXmlSerializer(settings).SerializeToString(resource));
        }

        // Stored as the repository stores it, then read back by the FHIR parser.
        private static Bundle StoredAndReadBack(Bundle bundle) =>
            new FhirXmlParser().Parse<Bundle>(Stored(bundle).ToString(SaveOptions.DisableFormatting));

        /// <summary>
        /// Single() throws when the bundle holds none or more than one resource of type T, so each
        /// use also checks there is exactly one.
        /// </summary>
        private static T Entry<T>(Bundle bundle) where T : Resource => bundle.Entry.Select(e => e.Resource).OfType<T>().Single();

        /// <summary>
        /// The ident is never stored in a variable; its PatientEntity link is all that ties it to
        /// the patient, and the identifier assert in the first test depends on it.
        /// </summary>
        private static PatientEntity Patient(string fnr)
        {
            var patient = new PatientEntity { Id = Guid.NewGuid() };
            new PatientIdentEntity { IdentityType = CodingSystems.Identity.Fnr.V, IdentityValue = fnr, PatientEntity = patient };
            return patient;
        }

        [Fact]
        public void A_patients_document_bundle_holds_the_patient_the_GP_and_the_CAVE_entry_each_pointed_to_by_the_composition()
        {
            // as PatientDataExport joins them: patient, GP, each CAVE entry with the patient's reference, then the bundle
            var builder = new MedicationBundleBuilder(new SystemClock());
            builder.Patient = PatientBuilder.GenerateFhirPatient(Patient("01017012345"));
            builder.Fastlege = PractitionerBuilder.BuildPractitioner(new PatientResponsibleDoctorEntity { Id = Guid.NewGuid(), HprId = "4711" });
            var cave = new CaveEntity
            {
                Id = Guid.NewGuid(), RegistrationDate = new DateTime(2024, 3, 5), UpdatedTimestamp = new DateTime(2024, 3, 6),
                IsActive = true, ATC = "J01CA04", Name = "Amoksicillin", Seriousness = '1', Signature = "Dr. Lege"
            };
            // The allergy takes the patient's full URL from the builder, so after the round trip
            // its Patient reference must equal the patient entry's FullUrl.
            builder.AddAllergyIntolerance(AllergyIntoleranceBuilder.BuildAllergyIntolerance(cave, builder.GetFullUrl(builder.Patient)));

            // Asserts run on the parsed bundle, so anything lost in serialization would fail them.
            var bundle = StoredAndReadBack(builder.GenerateBundle());

            Assert.Equal(Bundle.BundleType.Document, bundle.Type);
            // The composition is expected as the bundle's first entry.
            var composition = (Composition)bundle.Entry.First().Resource;
            var patient = Entry<Hl7.Fhir.Model.Patient>(bundle);
            var patientUrl = bundle.Entry.Single(e => e.Resource is Hl7.Fhir.Model.Patient).FullUrl;
            Assert.Equal(patientUrl, composition.Subject.Reference);
            // The fnr given to Patient comes back as the identifier under this system.
            Assert.Equal("01017012345", patient.Identifier.Single(i => i.System == "urn:oid:2.16.578.1.12.4.1.4.1").Value);

            var role = Entry<PractitionerRole>(bundle);
            // The GP's role has exactly one code, F, and points to the Practitioner entry by that
            // entry's FullUrl.
            Assert.Equal("F", role.Code.Single().Coding.Single().Code);
            Assert.Equal(bundle.Entry.Single(e => e.Resource is Practitioner).FullUrl, role.Practitioner.Reference);

            var allergy = Entry<AllergyIntolerance>(bundle);
            Assert.Equal(patientUrl, allergy.Patient.Reference);
            Assert.Equal("J01CA04", allergy.Code.Coding.Single().Code);
            // Seriousness '1' set above maps to High; the next test shows the LessSerious code
            // mapping to Low.
            Assert.Equal(AllergyIntolerance.AllergyIntoleranceCriticality.High, allergy.Criticality);
            var allergyUrl = bundle.Entry.Single(e => e.Resource is AllergyIntolerance).FullUrl;
            // The composition lists the allergy by its bundle FullUrl in one of its sections.
            Assert.Contains(composition.Section.SelectMany(x => x.Entry), r => r.Reference == allergyUrl);
            // the recorder is the role contained in the allergy itself
            Assert.Equal("#" + allergy.Contained.Single().Id, allergy.Recorder.Reference);
        }

        [Fact]
        public void A_CAVE_entry_maps_its_state_seriousness_and_substance_by_the_rules()
        {
            // Each case starts from a new CAVE entry dated today with ATC N02BE01, applies one
            // change and builds with a placeholder patient URL.
            Func<Action<CaveEntity>, AllergyIntolerance> build = set =>
            {
                var cave = new CaveEntity { Id = Guid.NewGuid(), RegistrationDate = DateTime.Today, UpdatedTimestamp = DateTime.Today, ATC = "N02BE01" };
                set(cave);
                return AllergyIntoleranceBuilder.BuildAllergyIntolerance(cave, "urn:uuid:p");
            };

            // Deletion wins over being active: IsActive is set as well, yet the clinical status is
            // absent and the verification is entered-in-error.
            var deleted = build(c => { c.IsDeleted = true; c.IsActive = true; });
            Assert.Null(deleted.ClinicalStatus);
            Assert.Equal("entered-in-error", deleted.VerificationStatus.Coding.Single().Code);

            // A disproved entry is both refuted and inactive.
            var disproved = build(c => c.Disproved = true);
            Assert.Equal("refuted", disproved.VerificationStatus.Coding.Single().Code);
            Assert.Equal("inactive", disproved.ClinicalStatus.Coding.Single().Code);

            // Seriousness is a char, so V[0] takes the first character of the LessSerious code's
            // value.
            var lessSerious = build(c => c.Seriousness = CodingSystems.CaveSeriousness.LessSerious.V[0]);
            Assert.Equal(AllergyIntolerance.AllergyIntoleranceCriticality.Low, lessSerious.Criticality);

            // the brand name wins over the ATC code; an ATC without a name is named by its code
            var brand = build(c => { c.BrandNameId = "ID_1"; c.Name = "Paracet"; });
            // Single() also checks that the ATC code is not added as a second coding next to the
            // brand.
            Assert.Equal("http://nhn.no/kj/fhir/CodeSystem/DrugTradeName", brand.Code.Coding.Single().System);
            Assert.Equal("N02BE01", build(c => { }).Code.Text);
        }

        // The M1 message as the patient's messages hold it (an ERM1 with its prescription document).
        private static string M1(string dokument) =>
            "<MsgHead xmlns='http://www.kith.no/xmlstds/msghead/2006-05-24'>" +
            "<MsgInfo><Type V='ERM1' DN='Resept'/><MIGversion>v1.2 2006-05-24</MIGversion>" +
            "<GenDate>2024-03-05T10:00:00</GenDate><MsgId>7d1c9b6e-0f4a-4c55-9c1e-1d2b3c4d5e6f</MsgId></MsgInfo>" +
            "<Document><RefDoc><MsgType V='XML' DN='XML-instans'/><Content>" +
            "<Resept xmlns='http://www.kith.no/xmlstds/eresept/m1/2013-10-08' xmlns:fs='http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08'>" +
            "<Forskrivningsdato>2024-03-05</Forskrivningsdato><Utloper>2025-03-05</Utloper><RefNr>R1</RefNr>" + dokument +
            "<OppdatertFest>2024-03-01T08:30:00</OppdatertFest></Resept></Content></RefDoc></Document></MsgHead>";

        // A treatment of one prescription with one active version whose M1 is among the patient's messages.
        private static PrescriptionEntity Treatment(Guid patientId, string m1, out TreatmentEntity treatment, out ExportPatientMessage message, DateTime? stopDate = null, Guid? freetextMedicationId = null)
        {
            // One guid is the message id (as text), the document id and the version's
            // M1DocumentId, which ties the version to this message.
            var m1DocumentId = Guid.NewGuid();
            message = new ExportPatientMessage { MessageId = m1DocumentId.ToString(), DocumentId = m1DocumentId, MessageType = "ERM1", RawMessage = m1 };
            treatment = new TreatmentEntity { Id = Guid.NewGuid(), PatientId = patientId };
            // The prescription is the head of its history chain and is linked to its treatment
            // through TreatmentEntity.
            var prescription = new PrescriptionEntity { Id = Guid.NewGuid(), IsHeadOfHistoryChain = true, TreatmentEntity = treatment };
            new PrescriptionVersionEntity
            {
                // Created 2024-03-05 is the date DateAsserted and the Basic's Created show below;
                // Dssn becomes the dosage text.
                PrescriptionEntity = prescription, Id = Guid.NewGuid(), IsActive = true, Created = new DateTime(2024, 3, 5),
                M1DocumentId = m1DocumentId, TreatmentStopDate = stopDate, Dssn = "1 tablett ved behov", Comment = "Etter behov",
                FreetextMedicationId = freetextMedicationId
            };
            return prescription;
        }

        private static MedicationBundleBuilder Export(PatientEntity patient, ExportPatientMessage[] patientMessages, params TreatmentEntity[] treatments)
        {
            // Every test's messages go into one list, from which the export looks up each
            // version's M1.
            var messages = new TwoIdList<ExportPatientMessage>(patientMessages);
            // Initialize resets the static container to CommonRegistry before the document
            // converter is taken from it.
            ObjectFactory.Initialize(x => x.AddRegistry<CommonRegistry>());
            var builder = new MedicationBundleBuilder(new SystemClock()) { Patient = PatientBuilder.GenerateFhirPatient(patient) };
            foreach (var treatment in treatments)
            {
                // All treatments go into the same builder in the order given, so one bundle holds
                // them all; the OtherPrescriptions order below follows this order.
                ExportTreatment.ExportSingleTreatment(treatment, messages, null, ObjectFactory.GetInstance<IRootDocumentConverter>(), builder, null, "");
            }

            return builder;
        }

        [Fact]
        public void A_medicine_treatment_is_exported_as_a_MedicationStatement_with_its_Medication_and_delivery_summary()
        {
            var patient = Patient("01017012345");
            // The stop date is yesterday, so the statement comes out with status Stopped.
            var prescription = Treatment(patient.Id, M1(
                "<ReseptDokLegemiddel><Varegruppekode V='1' DN='Legemiddel'/><Antall>2</Antall><Reiterasjon>1</Reiterasjon>" +
                "<fs:Forskrivning><fs:Bruksomrade>Mot smerter</fs:Bruksomrade>" +
                "<fs:LegemiddelMerkevare><fs:Atc V='N02BE01' DN='Paracetamol'/><fs:NavnFormStyrke>Paracet tab 500 mg</fs:NavnFormStyrke>" +
                "<fs:Id>ID_PARACET</fs:Id></fs:LegemiddelMerkevare></fs:Forskrivning></ReseptDokLegemiddel>"), out var treatment, out var m1, DateTime.Today.AddDays(-1));
            prescription.IsLib = true;
            prescription.PrescriberHpr = "4711";
            prescription.PrescriberName = "Dr. Lege";
            // The summary is linked only through PrescriptionEntity. Its Varenr,
            // DeliveredPackagesTotal 3 and PackageSizeValue 20 return as the varenummer,
            // antallpkntotalt and pakningsstr extensions.
            new PrescriptionDeliverySummaryEntity
            {
                PrescriptionEntity = prescription, Varenr = "123456", Name = "Paracet", PackageSizeValue = 20, PackageSizeUnit = "stk",
                DeliveredPackagesTotal = 3, DeliveredPackagesLast = 1, TimeOfLastDelivery = new DateTime(2024, 4, 1)
            };

            var builder = Export(patient, new[] { m1 }, treatment);
            var bundle = StoredAndReadBack(builder.GenerateBundle());

            var statement = Entry<MedicationStatement>(bundle);
            // The statement's id is the prescription's id.
            Assert.Equal(prescription.Id.ToString(), statement.Id);
            Assert.Equal(MedicationStatement.MedicationStatementStatusCodes.Stopped, statement.Status);
            Assert.Equal(builder.GetFullUrl(builder.Patient), statement.Subject.Reference);
            // Only the date part is compared, so the time and zone the parser keeps do not matter.
            Assert.Equal("2024-03-05", statement.DateAsserted.Substring(0, 10));
            Assert.Equal("1 tablett ved behov", statement.Dosage.Single().Text);
            var medication = Entry<Medication>(bundle);
            // The statement points to the Medication entry by its FullUrl.
            Assert.Equal(bundle.Entry.Single(e => e.Resource is Medication).FullUrl, ((ResourceReference)statement.Medication).Reference);
            // The Medication codes the brand id first and the ATC code second, both taken from the
            // M1's LegemiddelMerkevare.
            Assert.Equal(new[] { "ID_PARACET", "N02BE01" }, medication.Code.Coding.Select(c => c.Code));
            // The practitioner is built from the PrescriberHpr set above.
            Assert.Equal("4711", Entry<Practitioner>(bundle).Identifier.Single().Value);
            var delivery = statement.Extension.Single(e => e.Url.EndsWith("sfm-deliverysummary"));
            Assert.Equal("123456", delivery.GetStringExtension("varenummer"));
            Assert.Equal(3m, delivery.GetExtensionValue<FhirDecimal>("antallpkntotalt").Value);
            Assert.Equal(20m, delivery.GetExtensionValue<Quantity>("pakningsstr").Value);
            // The medicine statement is the only entry of the composition's first section.
            var section = bundle.Entry.Select(e => e.Resource).OfType<Composition>().Single().Section.First();
            Assert.Equal(bundle.Entry.Single(e => e.Resource is MedicationStatement).FullUrl, section.Entry.Single().Reference);
        }

        [Fact]
        public void Nutrition_and_bandage_treatments_are_exported_as_a_NutritionStatement_and_a_Basic_in_the_other_prescriptions_section()
        {
            // A trade-goods M1 with a usage note and a product group, used by both treatments.
            const string handelsvare = "<ReseptDokHandelsvare><Varegruppekode V='2' DN='Handelsvare'/><Antall>1</Antall>" +
                                       "<Bruksveiledning>Etter behov</Bruksveiledning><ProdGruppe V='PG1' DN='Sondeernaering'/></ReseptDokHandelsvare>";
            var patient = Patient("01017012345");
            var nutrition = Treatment(patient.Id, M1(handelsvare), out var nutritionTreatment, out var nutritionM1);
            // IsNib makes the first treatment the nutrition one.
            nutrition.IsNib = true;
            var bandage = Treatment(patient.Id, M1(handelsvare), out var bandageTreatment, out var bandageM1);
            // IsFib makes the second treatment the bandage one.
            bandage.IsFib = true;

            var bundle = StoredAndReadBack(Export(patient, new[] { nutritionM1, bandageM1 }, nutritionTreatment, bandageTreatment).GenerateBundle());

            var statement = Entry<MedicationStatement>(bundle);
            // The nutrition treatment is still a MedicationStatement, marked by its profile.
            Assert.Equal("http://ehelse.no/fhir/StructureDefinition/sfm-NutritionStatement", statement.Meta.Profile.Single());
            // The M1's Bruksveiledning becomes the patient instruction rather than the dosage
            // text.
            Assert.Equal("Etter behov", statement.Dosage.Single().PatientInstruction);
            Assert.Equal("PG1", Entry<Medication>(bundle).Code.Coding.Single().Code);
            // The medication is named by the product group code PG1, and the statement refers to
            // it by a urn:uuid made from that code.
            Assert.Equal("urn:uuid:PG1", ((ResourceReference)statement.Medication).Reference);
            // The Basic is found by the bandage prescription's id.
            var basic = (Basic)bundle.Entry.Single(e => e.Resource.Id == bandage.Id.ToString()).Resource;
            Assert.Equal("http://ehelse.no/fhir/StructureDefinition/sfm-BandaPrescription", basic.Meta.Profile.Single());
            // Created is the version's Created date from Treatment.
            Assert.Equal("2024-03-05", basic.Created);
            var other = bundle.Entry.Select(e => e.Resource).OfType<Composition>().Single().Section.Single(x => x.Title == "OtherPrescriptions");
            // Both go into the OtherPrescriptions section in export order, each referred to by
            // urn:uuid and the prescription id.
            Assert.Equal(new[] { "MedicationStatement", "Basic" }, other.Entry.Select(r => r.Type));
            Assert.Equal(new[] { "urn:uuid:" + nutrition.Id, "urn:uuid:" + bandage.Id }, other.Entry.Select(r => r.Reference));
        }

        [Fact]
        public void A_prescription_whose_M1_has_no_medicine_section_is_exported_with_its_stored_medication_id()
        {
            var patient = Patient("01017012345");
            var prescription = Treatment(patient.Id, M1("<ReseptDokHandelsvare><Varegruppekode V='2' DN='Handelsvare'/><Antall>1</Antall></ReseptDokHandelsvare>"),
                out var treatment, out var m1);
            // With no medicine section in the M1, the stored MedicationId is the only source of
            // the code.
            prescription.MedicationId = "ID_STORED";

            var bundle = StoredAndReadBack(Export(patient, new[] { m1 }, treatment).GenerateBundle());

            Assert.Equal("ID_STORED", Entry<Medication>(bundle).Code.Coding.Single().Code);
        }

        [Fact]
        public void A_free_text_medicine_is_coded_by_its_free_text_id_and_a_mixture_by_its_components()
        {
            var patient = Patient("01017012345");
            var freeTextId = Guid.NewGuid();
            var freeText = Treatment(patient.Id, M1("<ReseptDokLegemiddel><Varegruppekode V='1' DN='Legemiddel'/><fs:Forskrivning>" +
                "<fs:LegemiddelMerkevare><fs:NavnFormStyrke>Urtete</fs:NavnFormStyrke></fs:LegemiddelMerkevare></fs:Forskrivning></ReseptDokLegemiddel>"),
                out var freeTextTreatment, out var freeTextM1, freetextMedicationId: freeTextId);
            // The type F, with the version's FreetextMedicationId, makes the free-text id the
            // medication's code.
            freeText.MedicationType = 'F';
            var mixture = Treatment(patient.Id, M1("<ReseptDokLegemiddel><Varegruppekode V='1' DN='Legemiddel'/><fs:Forskrivning><fs:Legemiddelblanding>" +
                "<fs:Navn>Salve</fs:Navn><fs:BestanddelAnnet><fs:NavnFormStyrke>Vaselin</fs:NavnFormStyrke></fs:BestanddelAnnet></fs:Legemiddelblanding></fs:Forskrivning></ReseptDokLegemiddel>"),
                out var mixtureTreatment, out var mixtureM1);
            // The type B makes the mixture's BestanddelAnnet parts ingredients referred to by
            // display name.
            mixture.MedicationType = 'B';

            var bundle = StoredAndReadBack(Export(patient, new[] { freeTextM1, mixtureM1 }, freeTextTreatment, mixtureTreatment).GenerateBundle());

            var medications = bundle.Entry.Select(e => e.Resource).OfType<Medication>().ToList();
            // The ?. keeps the search from failing on a medication that has no Code.
            Assert.Contains(medications, m => m.Code?.Coding.Single().Code == freeTextId.ToString());
            Assert.Contains(medications, m => m.Ingredient.Any(i => ((ResourceReference)i.Item).Display == "Vaselin"));
        }

        [Fact]
        public void A_patients_doctor_is_exported_as_an_sfm_Practitioner_with_its_HPR_number()
        {
            var id = Guid.NewGuid();
            var doctor = new PatientResponsibleDoctorEntity { Id = id, HprId = "123456" };

            // A single resource is serialized directly, without a bundle, to check its XML form.
            var xml = Stored(PractitionerBuilder.BuildPractitioner(doctor));

            Assert.Equal(Fhir + "Practitioner", xml.Name);
            Assert.Equal(id.ToString(), xml.Element(Fhir + "id").Attribute("value").Value);
            Assert.Equal("http://ehelse.no/fhir/StructureDefinition/sfm-Practitioner",
                xml.Element(Fhir + "meta").Element(Fhir + "profile").Attribute("value").Value);
            var identifier = xml.Elements(Fhir + "identifier").Single();
            // The HPR number sits under this identifier system.
            Assert.Equal("urn:oid:2.16.578.1.12.4.1.4.4", identifier.Element(Fhir + "system").Attribute("value").Value);
            Assert.Equal("123456", identifier.Element(Fhir + "value").Attribute("value").Value);
        }

        [Fact]
        public void A_multidose_doctor_without_a_numeric_HPR_number_is_exported_without_identifier()
        {
            // A Hpr that is not a number, such as ukjent, leaves the practitioner without any
            // identifier element.
            var doctor = new MultidoseDoctorEntity { Id = Guid.NewGuid(), Hpr = "ukjent" };

            var xml = Stored(PractitionerBuilder.BuildPractitioner(doctor));

            Assert.Equal(Fhir + "Practitioner", xml.Name);
            Assert.Empty(xml.Elements(Fhir + "identifier"));
        }
    }
}
