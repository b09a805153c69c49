/*
 * Tests the FHIR model helpers: wrappers that read and write data kept in extensions of Hl7
 * resources, Patient extension methods, and the Newtonsoft converter for FHIR JSON. One test
 * builds a document bundle through the wrappers, serialises it and reads it back, so the extension
 * layout must survive the JSON format. Each of the others pins down one rule: how status follows
 * chain head and dates, which of fnr and dnr is preferred, replacement when a value is set again,
 * weekday order, dates kept with or without time of day, and which types the converter takes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Hl7.Fhir.Model;
using Hl7.Fhir.Rest;
using Newtonsoft.Json;
using SFM.Fhir.Model;
using SFM.Fhir.Model.Extensions;
using SFM.Fhir.Model.Extensions.Medication;
using SFM.Fhir.Model.Extensions.MedicationStatement;
using SFM.Fhir.Model.Extensions.PllInfo;
using SFM.Fhir.Model.Extensions.ReseptAmendment;
using SFM.Fhir.Model.ValueSets;
using Xunit;

namespace FM.Tests.FhirModel
{
    public class FhirModelTests
    {
        [Fact]
        public void MedicationBundle_BuiltThroughWrappers_SurvivesFhirJsonRoundTrip()
        {
            var statement = new MedicationStatement { Id = "ms1" };
            var lib = new MedicationStatementWrapper(statement);
            lib.TreatmentIdentifier = "T-1";
            lib.Subject = "Patient/p1";
            // Head of its chain, started two days back, no stop date: the read-back below expects
            // Active.
            lib.AddStatus(true, DateTime.UtcNow.AddDays(-2), null);
            lib.AddRegInfo(new Coding("x", "lege", "Lege"), new ResourceReference("Practitioner/9"), null);

            var basic = new Basic { Id = "pll1" };
            // The bundle carries this Basic resource with CreatePll set, and the read-back bundle
            // is expected to answer ShouldSendM251 with true.
            new PllInfoWrapper(basic).MetadataPll = new[] { new MetadataPll(new Extension()) { CreatePll = true } };

            var pllId = ResourceIdentity.Build(new Uri("http://example.org/fhir"), "Basic", "pll1");
            var composition = new Composition { Id = "c1" };
            // The section points at the Basic resource by the same identity that its bundle entry
            // uses as FullUrl.
            composition.CreatePllInfoSection(new List<ResourceIdentity> { pllId }, null);

            var bundle = new Bundle { Type = Bundle.BundleType.Document };
            bundle.Entry.Add(new Bundle.EntryComponent { FullUrl = "http://example.org/fhir/Composition/c1", Resource = composition });
            bundle.Entry.Add(new Bundle.EntryComponent { FullUrl = "http://example.org/fhir/MedicationStatement/ms1", Resource = statement });
            bundle.Entry.Add(new Bundle.EntryComponent { FullUrl = pllId.ToString(), Resource = basic });

            // The resourceType check expects no whitespace around the colon.
            var json = JsonConvert.SerializeObject(bundle, new FhirJsonConverter());
            Assert.Contains("\"resourceType\":\"Bundle\"", json);

            var back = JsonConvert.DeserializeObject<Bundle>(json, new FhirJsonConverter());
            // Single fails if the round trip lost the MedicationStatement or added another.
            Assert.True(back.ShouldSendM251());
            var readLib = new MedicationStatementWrapper(back.GetLibList().Single());
            Assert.Equal("T-1", readLib.TreatmentIdentifier);
            Assert.Equal(MedicationStatement.MedicationStatementStatusCodes.Active, readLib.MedicationStatement.Status);
            var reg = readLib.RegInfo.Single();
            // AddRegInfo stores its own status code, expected as "3", separate from the coding
            // passed to it.
            Assert.Equal("3", reg.Status.Code);
            Assert.Equal("Practitioner/9", reg.HelsePerson.Reference);
        }

        [Fact]
        public void AddStatus_FollowsChainHeadAndDates()
        {
            // Each call wraps a fresh statement, so the cases share no state.
            MedicationStatement.MedicationStatementStatusCodes? StatusAfter(bool head, DateTime start, DateTime? stop)
            {
                var wrapper = new MedicationStatementWrapper(new MedicationStatement());
                wrapper.AddStatus(head, start, stop);
                return wrapper.MedicationStatement.Status;
            }
            var now = DateTime.UtcNow;

            // Not the chain head: Completed, even with no stop date.
            Assert.Equal(MedicationStatement.MedicationStatementStatusCodes.Completed, StatusAfter(false, now.AddDays(-1), null));
            // Head, with start in the past and stop in the future: Active.
            Assert.Equal(MedicationStatement.MedicationStatementStatusCodes.Active, StatusAfter(true, now.AddDays(-1), now.AddDays(1)));
            // Head, with start and stop both in the past: Stopped.
            Assert.Equal(MedicationStatement.MedicationStatementStatusCodes.Stopped, StatusAfter(true, now.AddDays(-5), now.AddDays(-1)));
            // Head, with start in the future: no status is set at all.
            Assert.Null(StatusAfter(true, now.AddDays(1), null));
        }

        [Fact]
        public void FnrOrDnr_PrefersFnr_FallsBackToDnr_ThrowsWhenNeither()
        {
            var patient = new Patient();
            // With no identifier, FnrOrDnr throws an ArgumentException or a subclass of it.
            Assert.ThrowsAny<ArgumentException>(() => patient.FnrOrDnr());

            patient.Dnr("41010112345");
            // With only a dnr, the dnr is returned.
            Assert.Equal("41010112345", patient.FnrOrDnr());

            patient.Fnr("01010112345");
            patient.Fnr("02020212345");
            // With both present, the latest fnr wins over the dnr.
            Assert.Equal("02020212345", patient.FnrOrDnr());
            Assert.Equal(2, patient.Identifier.Count); // a second fnr replaces the first; the dnr stays
        }

        [Fact]
        public void Citizenship_SettingAgainReplaces_AndTwoExtensionsReadAsUnknown()
        {
            var patient = new Patient();
            patient.Citizenship("urn:iso:std:iso:3166", "SE", "Sverige", new DateTime(2001, 1, 1));
            // Setting citizenship again replaces code and period rather than adding an extension,
            // so NO and 2005 are read back.
            patient.Citizenship("urn:iso:std:iso:3166", "NO", "Norge", new DateTime(2005, 1, 1));
            Assert.Equal("NO", patient.CitizenshipCode());
            Assert.Equal(2005, patient.CitizenshipPeriod().StartElement.ToDateTimeOffset(TimeSpan.Zero).Year);

            // A second, bare extension under the citizenship url makes the read ambiguous, so the
            // code reads as null.
            patient.Extension.Add(new Extension { Url = "http://hl7.org/fhir/StructureDefinition/patient-citizenship" });
            Assert.Null(patient.CitizenshipCode());
        }

        [Fact]
        public void DosingSequence_WeekDays_KeepsOrder_SkipsEntriesWithoutCoding()
        {
            var sequence = new DosingSequence(new Extension()) { DaysOn = 5, DaysOff = 2 };
            sequence.AddWeekDays(new Coding(null, "1", "Mandag"));
            sequence.AddWeekDays(new Coding(null, "3", "Onsdag"));
            // This weekdays extension holds a concept with no coding, so WeekDays skips it; the
            // codes come back in the order they were added.
            sequence.Extension.AddExtension("weekdays", new CodeableConcept());

            Assert.Equal(new[] { "1", "3" }, sequence.WeekDays.Select(c => c.Code));
            // DaysOff still reads 2 after weekday extensions were added beside it.
            Assert.Equal(2, sequence.DaysOff);
        }

        [Fact]
        public void DatesSetThroughWrappers_ReadBack()
        {
            var when = new DateTime(2026, 3, 4, 8, 30, 0, DateTimeKind.Utc);
            var lib = new MedicationStatementWrapper(new MedicationStatement());
            lib.AddRegInfo(new Coding("x", "lege", "Lege"), new ResourceReference("Practitioner/9"), when);
            // The registration time stamp keeps the time of day.
            Assert.Equal(when, lib.RegInfo.Single().TimeStamp);

            var amendment = new ReseptAmendment(new Extension()) { ExpirationDate = when };
            // ExpirationDate, and DosageRepeating.Time below, read back only the date part, so
            // 08:30 is dropped.
            Assert.Equal(when.Date, amendment.ExpirationDate);
            var dosage = new DosageRepeating(new Extension()) { Time = when };
            Assert.Equal(when.Date, dosage.Time);
        }

        [Fact]
        public void SettingAgain_ReplacesTheEarlierChild_EvenThroughANewWrapper()
        {
            var amendment = new ReseptAmendment(new Extension()) { Speciality = new Coding(null, "1", "A") };
            // Assigning again replaces the earlier Speciality child instead of adding one.
            amendment.Speciality = new Coding(null, "2", "B");
            Assert.Equal("2", amendment.Speciality.Code);

            var group = new PrescriptionGroup(new Extension()) { PrescriptionGroupCode = new Coding(null, "A", "A") };
            group.PrescriptionGroupCode = new Coding(null, "C", "C");
            Assert.Equal("C", group.PrescriptionGroupCode.Code);

            var medication = new Hl7.Fhir.Model.Medication();
            // Each new wrapper over the same Medication finds the name extension written before
            // and replaces it, so one SFMName extension remains.
            new MedicationSfmMagistrellWrapper(medication) { Name = "Old" };
            new MedicationSfmMagistrellWrapper(medication) { Name = "New" };
            Assert.Equal("New", new MedicationSfmMagistrellWrapper(medication).Name);
            Assert.Single(medication.Extension, e => e.Url == SFM.Fhir.Model.ValueSets.FhirCanonicalProfileUrls.SFMName);

            var details = new Extension();
            // Two wrappers over one extension; the second assignment replaces the first child,
            // leaving a single extension.
            new AdministrationDetails(details).AdministrationInfo = new AdministrationInfo(new Extension { Url = "administrationofmedication" });
            new AdministrationDetails(details).AdministrationInfo = new AdministrationInfo(new Extension { Url = "administrationofmedication" });
            Assert.Single(details.Extension);
        }

        [Fact]
        public void UpdateLastUpdated_OnAResourceWithoutMeta_SetsIt()
        {
            var when = new DateTimeOffset(2026, 3, 4, 8, 30, 0, TimeSpan.Zero);
            // The Patient has no Meta; UpdateLastUpdated must create one, and it is read back
            // after converting to a POCO.
            var updated = new Patient { Id = "p1" }.ToResourceElement().UpdateLastUpdated(when);
            Assert.Equal(when, updated.ToPoco().Meta.LastUpdated);
        }

        [Fact]
        public void AddDeliveryInformation_KeepsTheRepackingCodeApartFromThePictureReference()
        {
            var pll = new MetadataPll(new Extension());
            // The tuple is the repacking code and display; the url string is the picture, which
            // must end up as a FhirUrl in its own extension.
            pll.AddDeliveryInformation(null, null, "http://example.org/bilde.png", ("1", "Dosett"), "m10",
                new ResourceReference("MedicationStatement/ms1"), new ResourceReference("MedicationDispense/md1"));

            // The call adds one delivery extension under the metadata extension; Single fails on
            // any other count.
            var delivery = pll.Extension.Extension.Single();
            Assert.IsType<FhirUrl>(delivery.GetExtensions(FhirExtensionNames.DeliveryInfoPicture).Single().Value);
            Assert.Equal("1", delivery.GetExtensionValue<CodeableConcept>(FhirExtensionNames.DeliveryInfoRePacking).Coding.Single().Code);
        }

        [Fact]
        public void AddRelatedParty_TakesARelativeReference()
        {
            var pll = new MetadataPll(new Extension());
            pll.AddRelatedParty(new ResourceReference("PractitionerRole/pr1"));

            // The relative reference is stored unchanged in a RelatedParties extension directly
            // under the metadata extension.
            Assert.Equal("PractitionerRole/pr1", pll.Extension.GetExtensionValue<ResourceReference>(FhirExtensionNames.RelatedParties).Reference);
        }

        [Fact]
        public void FhirJsonConverter_TakesOnlyResources_AndReportsBadFhirAsJsonError()
        {
            var converter = new FhirJsonConverter();
            // Resource types such as OperationOutcome are accepted and data types such as Coding
            // are refused.
            Assert.True(converter.CanConvert(typeof(OperationOutcome)));
            Assert.False(converter.CanConvert(typeof(Coding)));

            // A number where gender expects a code must surface as exactly
            // JsonSerializationException, since Assert.Throws rejects subclasses.
            Assert.Throws<JsonSerializationException>(() =>
                JsonConvert.DeserializeObject<Patient>("{\"resourceType\":\"Patient\",\"gender\":42}", converter));
        }
    }
}
