/*
 * Builds a plain-text report of one doctor's prescriptions for a given year and list of ATC codes,
 * grouped by patient. Generate looks up the user by HPR ID, then gets pairs of patient ID and item
 * IDs from the report repository. For each patient it loads the items and keeps those generated in
 * the year that carry a matching ATC code. It then keeps only printout, fax or phone
 * prescriptions, or items the item repository reports as having been in Rf. Each patient with at
 * least one kept item gets a section listing those items and the summed amounts per drug and unit.
 * Status messages and percentages go to the supplied progress tracker.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.Framework;
using FM.Core.Repositories;

namespace FM.Core.AppServer.ReseptReport
{
    public class NprReportGenerator : INprReportGenerator
    {
        private readonly INprReportRepository nprReportRepository;

        private readonly IVibItemRepository vibItemRepository;

        private readonly IPatientRepository patientRepository;

        private readonly IUserRepository userRepository;

        public NprReportGenerator(INprReportRepository nprReportRepository, IVibItemRepository vibItemRepository, IPatientRepository patientRepository, IUserRepository userRepository)
        {
            this.nprReportRepository = nprReportRepository;
            this.vibItemRepository = vibItemRepository;
            this.patientRepository = patientRepository;
            this.userRepository = userRepository;
        }

        public string Generate(ITrackProgress progress, string hprId, int year, IList<string> atcCodes)
        {
            var sb = new StringBuilder();
            var user = this.userRepository.GetUserByHprId(hprId);
            // An unknown HPR ID produces an empty string with no header; the reason is reported
            // only through the tracker.
            if (user == null)
            {
                progress.Track($"A user with the HPR ID {hprId} cannot be found in the database. Please check the HPR ID and try again.");
                return string.Empty;
            }

            sb.AppendLine("NPR Rapport\r\n");
            sb.AppendLine($"Lege:\t{user.FullName}\r\nHPR:\t{user.HprId}\r\nPeriod:\t{year.ToString(CultureInfo.InvariantCulture)}\r\nATC:\t{string.Join(", ", atcCodes)}");

            progress.Track("Enumerating prescriptions for report, this can take some time, please wait.");
            // Each pair holds a patient ID (Item1) and that patient's item IDs (Item2), so one
            // loop pass handles one patient.
            var idPairs = this.nprReportRepository.GetVibItemsForNprReport(user.Id, year, atcCodes);
            var total = idPairs.Count;
            var numPatientsWithPrescriptions = 0;

            progress.Track("Generating report...");

            var idx = 1;

            progress.BeginPercentageTracking();

            foreach (var idPair in idPairs)
            {
                // The post-increment makes the first pass report 100/total and the last pass
                // report 100. For example, 4 pairs report 25, 50, 75 and 100. With no pairs the
                // loop never runs, so total is never used as a divisor.
                var percentage = idx++ / (double)total * 100;
                progress.Track(percentage);

                var prescriptions = this.vibItemRepository.LoadVibItemInfoByIds(idPair.Item2).OfType<LibItemInfo>().ToList();
                // An item is kept only if its generation year equals the report year and at least
                // one of its ATC codes exactly matches an entry in atcCodes.
                prescriptions = prescriptions.Where(x => x.GenDate.Year == year && x.AtcCodesComplete.Intersect(atcCodes).Any()).ToList();

                // Rf membership is checked with one call for the patient's whole filtered list
                // rather than once per item.
                var vibItemIdsWhichHaveAssociatedReceipt = this.vibItemRepository.WhichOfTheseVibItemsHaveBeenInRf(prescriptions.Select(x => x.VibItemId));
                var prescriptionsWithValidStatusCodes = prescriptions.Where(x =>
                    x.PrescriptionType == PrescriptionType.PrintoutPrescription
                    || x.PrescriptionType == PrescriptionType.FaxPrescription
                    || x.PrescriptionType == PrescriptionType.PhonePrescription
                    || vibItemIdsWhichHaveAssociatedReceipt.Contains(x.VibItemId)).ToList();

                // A patient with no remaining items is skipped entirely: the patient is not
                // loaded, gets no section and is not counted.
                if (prescriptionsWithValidStatusCodes.Any())
                {
                    var patient = this.patientRepository.GetPatientById(idPair.Item1, false);

                    sb.AppendLine();
                    sb.AppendLine("+++ PASIENT +++");
                    sb.AppendLine($"\tNavn:\t{patient.FullName}\r\n\tID:\t\t{patient.Patient.IdentityText}\r\n\t\t\t\t\t#");

                    // Amounts are keyed by name-form-strength together with unit, so the same drug
                    // in two units gets two separate totals.
                    var sums = new Dictionary<Tuple<string, string>, double?>();

                    foreach (var entry in prescriptionsWithValidStatusCodes)
                    {
                        var navnFormStyrke = entry.NavnFormStyrke;
                        var amount = entry.Amount;
                        var amountUnit = entry.AmountUnit;

                        var key = new Tuple<string, string>(navnFormStyrke, amountUnit);

                        if (sums.ContainsKey(key))
                        {
                            var oldvalue = sums[key];
                            // A null amount never clears a known total. When both values exist
                            // they are added; otherwise whichever one is non-null is kept. For
                            // example, amounts 30, null and 20 give 50.
                            sums[key] = (oldvalue.HasValue && amount.HasValue) ? oldvalue + amount : oldvalue ?? amount;
                        }
                        else
                        {
                            sums.Add(key, amount);
                        }

                        sb.AppendLine($"\t\t{navnFormStyrke} ({string.Join(", ", entry.AtcCodesComplete)})");
                        sb.AppendLine($"\t\tMengde: {amount} {amountUnit}");
                        sb.AppendLine($"\t\t{entry.Status} - {entry.GenDate}");
                        sb.AppendLine($"\t\t{entry.Dosering}");
                        sb.AppendLine("\t\t\t\t\t#");
                    }

                    // The totals are ordered by name-form-strength and each is printed as "name -
                    // total unit"; a total that stays null prints as blank.
                    var prescriptionAmountsPerDrug = sums.Keys
                        .OrderBy(key => key.Item1)
                        .Select(key => new { key = key, medication = key.Item1 })
                        .Select(a => new { a, unit = a.key.Item2 })
                        .Select(a => new { a, amount = sums[a.a.key] })
                        .Select(a => $"{a.a.a.medication} - {a.amount} {a.a.unit}");

                    sb.AppendLine("\tTotal mengde pr legemiddel:");
                    foreach (var prescriptionAmountPerDrug in prescriptionAmountsPerDrug)
                    {
                        sb.AppendLine($"\t\t{prescriptionAmountPerDrug}");
                    }

                    numPatientsWithPrescriptions++;
                }
            }

            progress.EndPercentageTracking();

            // The header is always present, so this line tells the reader that no patient sections
            // follow.
            if (numPatientsWithPrescriptions == 0)
            {
                sb.AppendLine($"Ingen resepter for {string.Join(", ", atcCodes)} funnet i {year.ToString(CultureInfo.InvariantCulture)}.");
            }

            return sb.ToString();
        }
    }
}
