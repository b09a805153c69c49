/*
 * Tests the report model's grouping and ordering: HReport hands out wards by name, HReportWard
 * sorts its prescriptions, and HReportPrescription joins its delivery dates. The Prescription
 * helper uses a new Guid and fixed filler values, so only patient name, patient id, medication and
 * date vary.
 */
using System;
using System.Linq;
using FM.WebReports.Models;
using Xunit;

namespace FM.Tests.WebReports
{
    public class HReportTests
    {
        static HReportPrescription Prescription(string patientName, string patientId, string medication = "m", string date = "d")
        {
            return new HReportPrescription(Guid.NewGuid(), patientName, patientId, medication, "2", date, "03", "Dr");
        }

        [Fact]
        public void GetWard_GivesOneWardPerExactName_AndWardsComeSortedByName()
        {
            var report = new HReport("Inst", "interval");
            // GetWard creates a ward the first time a name is asked for and returns that same ward
            // on later calls.
            var b = report.GetWard("B");
            report.GetWard("C");
            report.GetWard("A");

            Assert.Same(b, report.GetWard("B"));
            // Lower-case "b" gives a different ward, so names are matched case-sensitively; that
            // ward is filtered out below.
            Assert.NotSame(b, report.GetWard("b"));
            // Adding to the collection OrderedWards returns does not register a ward: the next
            // read has no "0".
            report.OrderedWards.Add(new HReportWard("0"));
            // Wards were created as B, C, A and come back sorted by name.
            Assert.Equal(new[] { "A", "B", "C" }, report.OrderedWards.Where(w => w.WardName != "b").Select(w => w.WardName).ToArray());
        }

        [Fact]
        public void OrderedPrescriptions_SortByPatientNameThenId_AndKeepDuplicates()
        {
            var ward = new HReportWard("W");
            var p2 = Prescription("Berg", "2");
            var p1 = Prescription("Berg", "1");
            var p0 = Prescription("Aas", "9");
            ward.AddPrescription(p2);
            ward.AddPrescription(p1);
            ward.AddPrescription(p0);
            // The same prescription added twice is kept twice and counted twice.
            ward.AddPrescription(p0);

            // Aas comes before Berg, and the two Berg entries are ordered by patient id, "1"
            // before "2".
            Assert.Equal(new[] { p0, p0, p1, p2 }, ward.OrderedPrescriptions.ToArray());
            Assert.Equal(4, ward.PrescriptionsCount);
        }

        [Fact]
        public void OrderedPrescriptions_CompareDatesAsText()
        {
            var ward = new HReportWard("W");
            var tenth = Prescription("P", "1", date: "10.01.2020");
            // As text "09.02.2020" sorts before "10.01.2020", since '0' comes before '1', although
            // 9 February is after 10 January.
            var ninth = Prescription("P", "1", date: "09.02.2020");
            ward.AddPrescription(tenth);
            ward.AddPrescription(ninth);

            Assert.Same(ninth, ward.OrderedPrescriptions.First());
        }

        [Fact]
        public void DeliveryDates_JoinsTheDeliveriesInListOrder()
        {
            var prescription = Prescription("P", "1");
            // With no deliveries the result is an empty string, not null.
            Assert.Equal("", prescription.DeliveryDates);

            prescription.Deliveries.Add(new HReportDelivery("02.01.2020", "m", "1 x 10"));
            prescription.Deliveries.Add(new HReportDelivery("01.01.2020", "m", "1 x 10"));
            // Dates are joined with a comma and no space, in the order they were added, not sorted
            // by date.
            Assert.Equal("02.01.2020,01.01.2020", prescription.DeliveryDates);
        }
    }
}
