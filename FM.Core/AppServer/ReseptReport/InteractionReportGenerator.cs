/*
 * Builds an interaction report for one patient. It stamps the report with the current time and the
 * signed-in user's full name, and fills in the patient's name and a one-line details string. It
 * then lists the names of the medications that take part in at least one interaction and splits
 * the warnings into known interactions and unknown-interaction notices. Generate is the only
 * public entry point, and each private helper writes its own report fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi.Printing;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using FM.Common.Framework;
using FM.Core.AppServer;
using FM.Core.Repositories;

namespace FM.Core.AppServer.ReseptReport
{
    public class InteractionReportGenerator : IInteractionReportGenerator
    {
        private readonly IUserInformation userInformation;
        private readonly IUserRepository userRepository;
        private readonly IClock clock;

        public InteractionReportGenerator(IUserInformation userInformation, IUserRepository userRepository, IClock clock)
        {
            this.userInformation = userInformation;
            this.userRepository = userRepository;
            this.clock = clock;
        }

        public InteractionReport Generate(PatientItem patient, IList<InteractionMedication> medications, IList<InteractionInformation> interactions)
        {
            // The format gives a 24-hour time, and the month abbreviation follows the current
            // culture.
            var report = new InteractionReport
            {
                CurrentDate = clock.Now.ToString("dd. MMM yyyy HH:mm")
            };
            // The user is found by the signed-in user's id, so a lookup that returns null makes
            // the FullName read throw.
            User user = userRepository.GetUserByUserId(userInformation.UserId);
            report.UserName = user.FullName;

            PopulatePatientInfo(report, patient);
            PopulateMedications(report, medications, interactions);

            // Only warnings that are an InteractionWarning enter this list, so warning is never
            // null here. The string key from GetWarningPriority puts Avoid first, then
            // TakePrecaution, then NoActionRequired, and orders by medication names within each
            // group.
            report.Interactions = new List<InteractionWarning>(from interaction in interactions
                                                               let warning = interaction.InteractionWarning as InteractionWarning
                                                               where interaction.InteractionWarning is InteractionWarning
                                                               orderby GetWarningPriority(warning)
                                                               select warning);
            // Unknown-interaction notices are kept apart and sorted by medication name alone.
            report.InteractionsUnknown = new List<InteractionsUnknownWarning>(from interaction in interactions
                                                                              let warning = interaction.InteractionWarning as InteractionsUnknownWarning
                                                                              where interaction.InteractionWarning is InteractionsUnknownWarning
                                                                              orderby warning.MedicationName
                                                                              select warning);

            return report;
        }

        /// <summary>
        /// The two-digit prefix ranks the severity and the medication names order the pairs within
        /// it. For example, Avoid with A=Warfarin and B=Aspirin gives "01WarfarinAspirin", which
        /// sorts ahead of every "02…" key. Any other severity gets "99" and sorts after all three
        /// groups.
        /// </summary>
        private string GetWarningPriority(InteractionWarning warning)
        {
            if (warning != null && warning.Severity == InteractionWarning.InteractionSeverity.Avoid)
            {
                return string.Format("{0}{1}{2}", "01", warning.MedicationA, warning.MedicationB);
            }

            if (warning != null && warning.Severity == InteractionWarning.InteractionSeverity.TakePrecaution)
            {
                return string.Format("{0}{1}{2}", "02", warning.MedicationA, warning.MedicationB);
            }

            if (warning != null && warning.Severity == InteractionWarning.InteractionSeverity.NoActionRequired)
            {
                return string.Format("{0}{1}{2}", "03", warning.MedicationA, warning.MedicationB);
            }

            return "99";
        }

        private static void PopulateMedications(InteractionReport report, IEnumerable<InteractionMedication> medications, IEnumerable<InteractionInformation> interactions)
        {
            // Pools the item ids of every interaction into one sequence. Each medication is tested
            // once against it, so a medication in several interactions still adds its name only
            // once.
            var prescriptionsWithInteractions = interactions.Select(prescriptions => prescriptions.ItemIds)
                .SelectMany(x => x);
            IEnumerable<string> tempResult = medications.Where(medication => prescriptionsWithInteractions.Contains(medication.InternalId))
                .Select(medication => medication.MedicationName);
            // The default string comparer sorts the names, and two medication entries with the
            // same name both stay in the list.
            report.Medications = tempResult.OrderBy(x => x).ToList();
        }

        private static void PopulatePatientInfo(InteractionReport report, PatientItem patient)
        {
            report.PatientName = patient.FullName;
            // For example, IdentityText "12345", street "Street 1", postal code "1234", city
            // "Town" and telephone "Mobile: 999" give "(12345), Street 1, 1234 Town. Tlf 999.".
            string patientDetails = string.Format("({0})", patient.Patient.IdentityText);
            var address = patient.Patient.Address;
            if (address != null)
            {
                patientDetails = string.Format("{0}{1}", patientDetails, string.Format(", {0}.", PrepareAddressString(address.StreetAdr, address.PostalCode, address.City)));
            }

            string telephone = patient.TelephoneText;
            if (!string.IsNullOrWhiteSpace(telephone))
            {
                string[] telephoneParts = telephone.Split(':');
                // Only text with exactly one colon loses its label: "Mobile: 999" becomes "999".
                // Text with no colon, or with more than one, is printed whole.
                patientDetails = string.Format("{0} Tlf {1}.", patientDetails, (telephoneParts.Count() == 2) ? telephoneParts[1].TrimStart() : telephone);
            }

            report.PatientDetails = patientDetails;
        }

        /// <summary>
        /// The comma comes only when a street part exists. A street alone gives "Street 1", and
        /// street, postal code and city give "Street 1, 1234 Town".
        /// </summary>
        private static string PrepareAddressString(string streetAdr, string postalCode, string city)
        {
            string streetAdrPart = !string.IsNullOrWhiteSpace(streetAdr) ? string.Format("{0}", streetAdr) : string.Empty;
            string cityPart = string.Empty;
            if (!string.IsNullOrWhiteSpace(postalCode) || !string.IsNullOrWhiteSpace(city))
            {
                cityPart = string.Format("{0}{1}{2}", !string.IsNullOrEmpty(streetAdrPart) ? "," : string.Empty, !string.IsNullOrWhiteSpace(postalCode) ? string.Format(" {0}", postalCode) : string.Empty, !string.IsNullOrWhiteSpace(city) ? string.Format(" {0}", city) : string.Empty);
            }

            return string.Format("{0}{1}", streetAdrPart, cityPart);
        }
    }
}
