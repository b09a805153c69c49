/*
 * Fetches printable patient documents from the print service and sends them to a printer, then
 * logs each successful printout. Documents include medication cards, LIB forms, dosett forms,
 * kurve forms, journal extracts and status reports. Most prints run in two asynchronous hops. A
 * public method stores the patient, user and printout type in fields and requests the document
 * with a `LoadPrinterConfig` overload as callback. That overload stores the document in a field
 * and asks for printer configuration, and the next callback prints. The status report is fetched
 * and printed synchronously instead. Each print step logs only when the presenter reports success
 * and all three identity fields are set.
 */
using FM.Client.Components.Reporting;
using FM.Client.Framework;
using FM.Client.ViewModel;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Printing;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework.I18N;
using System;
using System.IO;
using System.Linq;
using System.Printing;
using System.Runtime.Serialization;
using System.Windows;
using System.Collections.Generic;
using Organisation = FM.Common.DataModel.MsgHead.V2006_05_24.Organisation;
using I18NProperties = FM.Client.ViewModel.I18NProperties;
using VALMEBEX.Client.ViewModel;

namespace FM.Client.Model.Printing
{
    /// <summary>
    /// Holds state between a request and its callbacks, so one instance handles one print flow at a
    /// time. A second request started before the first callback runs overwrites the shared fields.
    /// </summary>
    public class PrintVib : IPrintVib
    {
        private readonly IPrintService printService;
        private readonly IReportPresenter presenter;
        private readonly ICheckForResponsibleDoctor checkForResponsibleDoctor;
        private readonly I18NProperties i18N;
        private readonly IMessageBoxPresenter messageBox;
        private readonly IInstitutionService institutionService;
        /// <summary>
        /// Collects several kurve reports into one fixed document for a single print job. It keeps
        /// its reports until `Reset` is called at the end of
        /// `PrintReportOnKurveFormSinglePrintJob`.
        /// </summary>
        private readonly IAggregateDocumentPaginator documentPaginator;

        /// <summary>
        /// Each field holds the last document fetched for its kind. A `LoadPrinterConfig` overload
        /// writes it and the matching print callback reads it once printer configuration arrives.
        /// </summary>
        private MedicationCard medicationCard;
        private List<LibOnKurve> libOnKurve;
        private PloLibForm ploLibForm;
        private DosettForm dosettForm;
        private MiniDosettForm miniDosettForm;
        private VibStatus vibStatus;
        private AkJournalPrintoutData akJournalData;

        /// <summary>
        /// These are used only to log a printout. The patient, user and type are each nullable, and
        /// logging is skipped while any of them is null, so an instance that has never set them
        /// logs nothing.
        /// </summary>
        private Guid? currentPatientId;
        private Guid? currentUserId;
        private char? currentPrintoutType;

        public PrintVib(IPrintService printService, IReportPresenter presenter, ICheckForResponsibleDoctor checkForResponsibleDoctor, I18NProperties i18N, IMessageBoxPresenter messageBox, IInstitutionService institutionService, IAggregateDocumentPaginator documentPaginator)
        {
            this.printService = printService;
            this.presenter = presenter;
            this.checkForResponsibleDoctor = checkForResponsibleDoctor;
            this.i18N = i18N;
            this.messageBox = messageBox;
            this.institutionService = institutionService;
            this.documentPaginator = documentPaginator;
        }

        /// <summary>
        /// Sets all three logging fields before the request, so the medication card callback can
        /// log the print under this patient, the responsible doctor and the given type.
        /// </summary>
        public void PrintAll(IContext context, char printoutType)
        {
            currentPrintoutType = printoutType;
            currentPatientId = context.Patient.Id;
            currentUserId = context.ResponsibleDoctorId;

            // `currentPatientId.Value` cannot throw here because it was assigned from the patient
            // just above. The user id may stay null when no responsible doctor is set, and the
            // print is then not logged.
            printService.GetVibReport(currentPatientId.Value, currentUserId, context.ResponsibleWard?.OrganisationName, context.ResponsibleInstitution, context.AdmissionDateTime, LoadPrinterConfig);

            // Runs as soon as the report request is issued, without waiting for the callbacks that
            // fetch printer configuration and print.
            context.VibPrinted();
        }

        /// <summary>
        /// Uses type 'V'. The type is stored before the doctor check, so it stays 'V' even when the
        /// user cancels and nothing is printed.
        /// </summary>
        public void CheckForResponsibleDoctorAndPrintAll(IContext context)
        {
            currentPrintoutType = 'V';
            if (checkForResponsibleDoctor.Check(context, i18N.S00SelectDoctorForPrintoutText))
            {
                PrintAll(context, currentPrintoutType.Value);
            }
        }

        /// <summary>
        /// Falls back to the logged-in user when there is no responsible doctor. This lets a doctor
        /// print their own LIB without choosing someone else.
        /// </summary>
        public void PrintLibForDoctorOrWithResponsibleDoctor(IContext context)
        {
            currentPatientId = context.Patient.Id;
            currentUserId = context.ResponsibleDoctorId ?? context.User.Id;

            printService.GetLibReport(context.Patient.Id, currentUserId, context.ResponsibleWard?.OrganisationName, context.ResponsibleInstitution, context.AdmissionDateTime, LoadPrinterConfig);
        }

        /// <summary>
        /// Passes only the ward name to the service and sets none of the logging fields. The PLO
        /// callback therefore logs with whatever patient, user and type an earlier call left
        /// behind, or logs nothing.
        /// </summary>
        public void PrintLibOnPloForm(Guid patientId, Organisation responsibleWard, string organizationName, string districtOrganizationName, string sone, string delsone)
        {
            var wardName = responsibleWard?.OrganisationName;
            printService.GetLibPloForm(patientId, wardName, organizationName, districtOrganizationName, sone, delsone, LoadPrinterConfig);
        }

        /// <summary>
        /// Like the PLO form, this leaves the logging fields untouched and hands the request
        /// straight to the print service with a callback.
        /// </summary>
        public void PrintDosetts(Guid patientId, Organisation responsibleWard, DosettPrintQueryFilter printFilter, string organizationName)
        {
            var wardName = responsibleWard?.OrganisationName;
            printService.GetDosettForm(patientId, wardName, printFilter, organizationName, LoadPrinterConfig);
        }

        /// <summary>
        /// The `normalSizePrinting` flag goes to the service here. The `LoadPrinterConfig` overload
        /// for mini dosetts takes the same flag and picks between the normal and large report with
        /// it.
        /// </summary>
        public void PrintMiniDosetts(Guid id, Organisation responsibleWard, DosettPrintQueryFilter printFilter, bool normalSizePrinting, string organizationName)
        {
            var wardName = responsibleWard?.OrganisationName;
            printService.GetMiniDosettForm(id, wardName, printFilter, normalSizePrinting, organizationName, LoadPrinterConfig);
        }

        /// <summary>
        /// Private helper for both M251 entry points. `documentId` is null for the latest card and
        /// a specific id for a chosen one.
        /// </summary>
        private void PrintM251(Guid patientId, Guid doctorUserId, Organisation responsibleWard, Guid? documentId)
        {
            currentPatientId = patientId;
            currentUserId = doctorUserId;

            // Null-conditional all the way, so a missing ward or a null result from `GetAvdeling`
            // gives a null ward name rather than an exception.
            var pharmacy = responsibleWard?.GetAvdeling();
            var wardName = pharmacy?.OrganisationName;

            printService.GetM251Report(patientId, doctorUserId, wardName, documentId, LoadPrinterConfig);
        }

        /// <summary>
        /// `kurveToPrint` is optional. When it is null, the request carries no specific report
        /// type.
        /// </summary>
        public void PrintLibOnKurveForm(Guid patientId, Guid doctorUserId, Organisation responsibleWard, DateTime? admissionTime, bool emptyPrint, ReportType? kurveToPrint = null)
        {
            currentPatientId = patientId;
            currentUserId = doctorUserId;

            // Only the ward itself is null-checked. If `GetAvdeling` returns null for a non-null
            // ward, reading `OrganisationName` throws.
            var wardName = responsibleWard?.GetAvdeling().OrganisationName;

            // The institution id is read now, at request time. The kurve callback reads the
            // current institution again to choose the layout and duplex mode.
            printService.GetLibOnKurveReport(patientId, wardName, admissionTime, emptyPrint, kurveToPrint, LoadPrinterConfig, institutionService.GetCurrentInstitution().InstitutionId);
        }

        /// <summary>
        /// Forwards straight to the service with no doctor check and without setting the logging
        /// fields.
        /// </summary>
        public void PrintAkJournal(Guid? historyGroupId, Guid? responsibleDoctorId, DateTime? startDate, DateTime? endDate, bool currentOnly, Guid? patientId, string districtOrganizationName, string sone, string delsone)
        {
            printService.PrintAkJournal(historyGroupId, responsibleDoctorId, startDate, endDate, currentOnly, patientId, sone, delsone, districtOrganizationName, LoadPrinterConfig);
        }

        /// <summary>
        /// Five overloads share this name, one for each document type, and C# picks the one
        /// matching the callback type that each service call expects. On failure nothing happens:
        /// the field keeps its old value and no printer configuration is loaded.
        /// </summary>
        private void LoadPrinterConfig(IResult<PloLibForm> result)
        {
            if (result.Successful)
            {
                ploLibForm = result.Value;
                printService.LoadPrinterConfiguration(PrintReportOnPloLibForm);
            }
        }

        private void LoadPrinterConfig(IResult<DosettForm> result)
        {
            if (result.Successful)
            {
                dosettForm = result.Value;
                printService.LoadPrinterConfiguration(PrintDosettForm);
            }
        }

        /// <summary>
        /// The extra bool is the same `normalSizePrinting` flag the caller passed in. The chosen
        /// print callback fixes which mini dosett layout is printed.
        /// </summary>
        private void LoadPrinterConfig(IResult<MiniDosettForm> result, bool normalSizePrinting)
        {
            if (result.Successful)
            {
                miniDosettForm = result.Value;

                // True selects the R24 normal report and false selects the R22 large report.
                if (normalSizePrinting)
                {
                    printService.LoadPrinterConfiguration(PrintNormalMiniDosettForm);
                }
                else
                {
                    printService.LoadPrinterConfiguration(PrintLargeMiniDosettForm);
                }
            }
        }

        /// <summary>
        /// Copies the result into a fresh `List` because both kurve print paths use `Count` and
        /// enumerate the list several times.
        /// </summary>
        private void LoadPrinterConfig(IResult<IList<LibOnKurve>> result)
        {
            if (result.Successful)
            {
                libOnKurve = result.Value.ToList();
                printService.LoadPrinterConfiguration(PrintReportOnKurveForm);
            }
        }

        /// <summary>
        /// Stores the journal data for `PrintAkJournalForm`, which runs once printer configuration
        /// has loaded.
        /// </summary>
        private void LoadPrinterConfig(IResult<AkJournalPrintoutData> result)
        {
            if (result.Successful)
            {
                akJournalData = result.Value;
                printService.LoadPrinterConfiguration(PrintAkJournalForm);
            }
        }

        /// <summary>
        /// Prints with the first printer configuration whose type is `Medisinkort`. That value is
        /// null when no item matches, and it is passed to the presenter as is.
        /// </summary>
        private void PrintAkJournalForm(IResult<IList<PrinterConfigurationItem>> result)
        {
            if (result.Successful)
            {
                var printerConfigurationItem = result.Value.FirstOrDefault(item => item.PrintoutType == PrintoutType.Medisinkort);

                var report = presenter.GetReport<R25AkJournalReportViewModel>();
                report.ViewModel.Report = akJournalData;

                var wasPrinted = presenter.Print(report, printerConfigurationItem);
                // Logging uses the type and ids from earlier calls, because `PrintAkJournal` does
                // not set them.
                if (wasPrinted && currentPrintoutType != null && currentPatientId != null && currentUserId != null)
                {
                    printService.LogPrintout(currentPrintoutType.Value, currentUserId.Value, currentPatientId.Value,
                        SerializeData(akJournalData));
                }
            }
        }

        /// <summary>
        /// `askForResponsibleDoctor` false skips the dialog through short-circuit evaluation. True
        /// runs the check and prints only if it passes, with printout type 'L' in both cases.
        /// </summary>
        public void PrintLibForDoctorOrWithResponsibleDoctor(IContext context, bool askForResponsibleDoctor)
        {
            currentPrintoutType = 'L';
            if (!askForResponsibleDoctor || checkForResponsibleDoctor.Check(context, i18N.S00SelectDoctorForPrintoutText))
            {
                PrintLibForDoctorOrWithResponsibleDoctor(context);
            }
        }

        /// <summary>
        /// Shares type 'L' with the LIB printouts. The doctor used is the responsible doctor if set
        /// and the current user otherwise, the same fallback as the LIB print.
        /// </summary>
        public void CheckForResponsibleDoctorAndPrintLatestM251(IContext context)
        {
            currentPrintoutType = 'L';
            if (checkForResponsibleDoctor.Check(context, i18N.S00SelectDoctorForPrintoutText))
            {
                PrintM251(context.Patient.Id, context.ResponsibleDoctorId ?? context.User.Id, context.ResponsibleWard, null);
            }
        }

        /// <summary>
        /// Same as the latest-M251 path, except that `documentId` selects a specific stored card
        /// instead of null.
        /// </summary>
        public void CheckForResponsibleDoctorAndPrintSelectedM251(IContext context, Guid documentId)
        {
            currentPrintoutType = 'L';
            if (checkForResponsibleDoctor.Check(context, i18N.S00SelectDoctorForPrintoutText))
            {
                PrintM251(context.Patient.Id, context.ResponsibleDoctorId ?? context.User.Id, context.ResponsibleWard, documentId);
            }
        }

        /// <summary>
        /// Unlike the other paths, the status report is fetched and printed synchronously, with no
        /// callbacks.
        /// </summary>
        public void CheckForResponsibleDoctorAndPrintLibAtATimepoint(IContext context, DateTime? startTime, DateTime endTime)
        {
            // The ids and type 'S' are set before the doctor check. If the check then picks a
            // doctor, the logged user is still the fallback computed here.
            currentPatientId = context.Patient.Id;
            currentUserId = context.ResponsibleDoctorId ?? context.User.Id;
            currentPrintoutType = 'S';

            if (checkForResponsibleDoctor.Check(context, i18N.S00SelectDoctorForPrintoutText))
            {
                var wardName = context.ResponsibleWard?.GetAvdeling().OrganisationName;
                // The doctor expression is computed again after `Check`, so any doctor chosen in
                // the dialog can reach the request even though `currentUserId` was set earlier.
                vibStatus = printService.GetVibStatusReportAtTimepoint(context.Patient.Id, context.ResponsibleDoctorId ?? context.User.Id, startTime, endTime, wardName);
                // A null result means there is nothing to print. The user gets no message and the
                // previous `vibStatus` value is overwritten with null.
                if (vibStatus != null)
                {
                    PrintVibStatusReport();
                }
            }
        }

        /// <summary>
        /// Reached from `PrintAll`, and is the step that leads to `PrintReport`.
        /// </summary>
        private void LoadPrinterConfig(IResult<MedicationCard> medicationCardLoadResult)
        {
            if (medicationCardLoadResult.Successful)
            {
                medicationCard = medicationCardLoadResult.Value;
                printService.LoadPrinterConfiguration(PrintReport);
            }
        }

        /// <summary>
        /// Picks one of three layouts for the stored medication card, prints it, and logs the card
        /// as serialized XML if the print succeeded.
        /// </summary>
        private void PrintReport(IResult<IList<PrinterConfigurationItem>> result)
        {
            if (result.Successful)
            {
                // Null when no configuration has type `Medisinkort`. All print callbacks in this
                // class select the printer the same way.
                var printerConfigurationItem = result.Value.FirstOrDefault(item => item.PrintoutType == PrintoutType.Medisinkort);

                var institution = institutionService.GetCurrentInstitution();
                bool wasPrinted;

                // An M25 card always uses the M251 layout. That check comes first, so it takes
                // precedence over the institution's FENBENOR setting.
                if (medicationCard is M25MedicationCard)
                {
                    var report = presenter.GetReport<R14M251ReportViewModel>();
                    report.ViewModel.Report = medicationCard;

                    wasPrinted = presenter.Print(report, printerConfigurationItem);
                }
                else if (institution.UseFENBENORVariantOfLibVib)
                {
                    var report = presenter.GetReport<R07VibReportFenbenorViewModel>();
                    report.ViewModel.Report = medicationCard;

                    wasPrinted = presenter.Print(report, printerConfigurationItem);
                }
                else
                {
                    var report = presenter.GetReport<R07VibReportViewModel>();
                    report.ViewModel.Report = medicationCard;

                    wasPrinted = presenter.Print(report, printerConfigurationItem);
                }
                // `SerializeData` uses the declared field type `MedicationCard`, not the runtime
                // subclass, when building its serializer.
                if (wasPrinted && currentPrintoutType != null && currentPatientId != null && currentUserId != null)
                {
                    printService.LogPrintout(currentPrintoutType.Value, currentUserId.Value, currentPatientId.Value, SerializeData(medicationCard));
                }
            }
        }

        /// <summary>
        /// The null guard on `ploLibForm` covers the case where no successful fetch has stored a
        /// form. `wasPrinted` then stays false and nothing is logged.
        /// </summary>
        private void PrintReportOnPloLibForm(IResult<IList<PrinterConfigurationItem>> result)
        {
            if (result.Successful)
            {
                var printerConfigurationItem = result.Value.FirstOrDefault(item => item.PrintoutType == PrintoutType.Medisinkort);

                var wasPrinted = false;
                if (ploLibForm != null)
                {
                    var report = presenter.GetReport<R20LibOnPloReportViewModel>();
                    report.ViewModel.Report = ploLibForm;

                    wasPrinted = presenter.Print(report, printerConfigurationItem, true);
                }

                if (wasPrinted && currentPrintoutType != null && currentPatientId != null && currentUserId != null)
                {
                    printService.LogPrintout(currentPrintoutType.Value, currentUserId.Value, currentPatientId.Value, SerializeData(ploLibForm));
                }
            }
        }

        /// <summary>
        /// Same shape as the PLO callback: print only when a form is stored, and log only on
        /// success with all identity fields set.
        /// </summary>
        private void PrintDosettForm(IResult<IList<PrinterConfigurationItem>> result)
        {
            if (result.Successful)
            {
                var printerConfigurationItem = result.Value.FirstOrDefault(item => item.PrintoutType == PrintoutType.Medisinkort);

                var wasPrinted = false;
                if (dosettForm != null)
                {
                    var report = presenter.GetReport<R21DosettReportViewModel>();
                    report.ViewModel.Report = dosettForm;

                    wasPrinted = presenter.Print(report, printerConfigurationItem, true);
                }

                if (wasPrinted && currentPrintoutType != null && currentPatientId != null && currentUserId != null)
                {
                    printService.LogPrintout(currentPrintoutType.Value, currentUserId.Value, currentPatientId.Value, SerializeData(dosettForm));
                }
            }
        }

        /// <summary>
        /// Prints the stored mini dosett form with the large layout (R22), without the third
        /// `Print` argument that the PLO and dosett callbacks pass.
        /// </summary>
        private void PrintLargeMiniDosettForm(IResult<IList<PrinterConfigurationItem>> result)
        {
            if (result.Successful)
            {
                var printerConfigurationItem = result.Value.FirstOrDefault(item => item.PrintoutType == PrintoutType.Medisinkort);

                var wasPrinted = false;
                if (miniDosettForm != null)
                {
                    var report = presenter.GetReport<R22MiniDosettReportViewModel>();
                    report.ViewModel.Report = miniDosettForm;

                    wasPrinted = presenter.Print(report, printerConfigurationItem);
                }

                if (wasPrinted && currentPrintoutType != null && currentPatientId != null && currentUserId != null)
                {
                    printService.LogPrintout(currentPrintoutType.Value, currentUserId.Value, currentPatientId.Value, SerializeData(miniDosettForm));
                }
            }
        }

        /// <summary>
        /// Same as the large variant but uses the R24 normal-size layout. Which of the two runs is
        /// fixed by the flag seen in `LoadPrinterConfig`.
        /// </summary>
        private void PrintNormalMiniDosettForm(IResult<IList<PrinterConfigurationItem>> result)
        {
            if (result.Successful)
            {
                var printerConfigurationItem = result.Value.FirstOrDefault(item => item.PrintoutType == PrintoutType.Medisinkort);

                var wasPrinted = false;
                if (miniDosettForm != null)
                {
                    var report = presenter.GetReport<R24NormalMiniDosettReportViewModel>();
                    report.ViewModel.Report = miniDosettForm;

                    wasPrinted = presenter.Print(report, printerConfigurationItem);
                }

                if (wasPrinted && currentPrintoutType != null && currentPatientId != null && currentUserId != null)
                {
                    printService.LogPrintout(currentPrintoutType.Value, currentUserId.Value, currentPatientId.Value, SerializeData(miniDosettForm));
                }
            }
        }

        /// <summary>
        /// Chooses between one combined print job and one job per form, based on the current
        /// institution's kurve variant.
        /// </summary>
        private void PrintReportOnKurveForm(IResult<IList<PrinterConfigurationItem>> result)
        {
            if (result.Successful)
            {
                // Overrides whatever type the caller set, so every kurve printout is logged as
                // 'K'.
                currentPrintoutType = 'K';
                var printerConfigurationItem = result.Value.FirstOrDefault(item => item.PrintoutType == PrintoutType.Medisinkort);
                var institution = institutionService.GetCurrentInstitution();
                // The `== true` comparison turns a null institution or null flag into one-sided
                // printing. Only an explicit true selects long-edge duplex.
                var printKurveDuplex = institution?.IsKurvePrintModeDuplex == true ? Duplexing.TwoSidedLongEdge : Duplexing.OneSided;
                // The three EldeMex-family variants use the single-job path. Any other value,
                // including a null institution, uses separate jobs.
                if (institution?.KurvePrintoutVariant == KurvePrintoutVariants.EldeMex || institution?.KurvePrintoutVariant == KurvePrintoutVariants.EldeMexUtenUtg || institution?.KurvePrintoutVariant == KurvePrintoutVariants.HelseNTLightEldeMex)
                {
                    PrintReportOnKurveFormSinglePrintJob(printerConfigurationItem, printKurveDuplex);
                }
                else
                {
                    PrintReportOnKurveFormSeperatePrintJobs(printerConfigurationItem, printKurveDuplex);
                }
            }
        }

        /// <summary>
        /// Sends one print job per kurve form and logs each form that prints.
        /// </summary>
        private void PrintReportOnKurveFormSeperatePrintJobs(PrinterConfigurationItem printerConfigurationItem, Duplexing? printKurveDuplex = null)
        {
            // Warns when there are zero forms or more than one, then carries on. For example, two
            // forms show the count message with 2, and an empty list shows the no-printout message
            // and the loop below prints nothing.
            if (!libOnKurve.Any() || libOnKurve.Count > 1)
            {
                messageBox.ShowNotification(i18N.ReportsTwoKurvePrintoutsCaption, libOnKurve.Any() ? i18N.ReportsTwoKurvePrintoutsMessage(libOnKurve.Count) : i18N.ReportsNoKurvePrintoutMessage, true);
            }

            // Each report view starts null and is created only when at least one form of its type
            // is present. One view per type is then reused for every form of that type.
            ViewAndViewModel<R12LibOnKurveFormReportViewModel> sykehusetOifKurvereport = null;
            ViewAndViewModel<R13BehovLibOnKurveFormReportViewModel> sykehusetOifBehovReport = null;
            ViewAndViewModel<R14LibOnKurveQuarinixFormReportViewModel> helseQuarinixKurveeport = null;
            ViewAndViewModel<R15BehovLibOnKurveQuarinixFormReportViewModel> helseQuarinixBehovReport = null;
            ViewAndViewModel<R16LibOnKurveGalvivanFormReportViewModel> galvivanKurvereport = null;
            ViewAndViewModel<R17BehovLibOnKurveGalvivanFormReportViewModel> galvivanBehovReport = null;
            ViewAndViewModel<R18LibOnKurveSolvivanFormReportViewModel> helseSynenoKurvereport = null;
            ViewAndViewModel<R19BehovLibOnKurveSolvivanFormReportViewModel> helseSynenoBehovReport = null;

            if (libOnKurve.Any(x => x.ReportType == KurveReportType.SykehusetOIF))
            {
                sykehusetOifKurvereport = presenter.GetReport<R12LibOnKurveFormReportViewModel>();
            }
            if (libOnKurve.Any(x => x.ReportType == KurveReportType.HelseQuarinixHelseSynenoOslo))
            {
                helseQuarinixKurveeport = presenter.GetReport<R14LibOnKurveQuarinixFormReportViewModel>();
            }
            if (libOnKurve.Any(x => x.ReportType == KurveReportType.HelseGalvivan))
            {
                galvivanKurvereport = presenter.GetReport<R16LibOnKurveGalvivanFormReportViewModel>();
            }
            if (libOnKurve.Any(x => x.ReportType == KurveReportType.SykehusetOIFBehov))
            {
                sykehusetOifBehovReport = presenter.GetReport<R13BehovLibOnKurveFormReportViewModel>();
            }
            if (libOnKurve.Any(x => x.ReportType == KurveReportType.HelseQuarinixHelseSynenoOsloBehov))
            {
                helseQuarinixBehovReport = presenter.GetReport<R15BehovLibOnKurveQuarinixFormReportViewModel>();
            }
            if (libOnKurve.Any(x => x.ReportType == KurveReportType.HelseGalvivanBehov))
            {
                galvivanBehovReport = presenter.GetReport<R17BehovLibOnKurveGalvivanFormReportViewModel>();
            }
            if (libOnKurve.Any(x => x.ReportType == KurveReportType.HelseSyneno))
            {
                helseSynenoKurvereport = presenter.GetReport<R18LibOnKurveSolvivanFormReportViewModel>();
            }
            if (libOnKurve.Any(x => x.ReportType == KurveReportType.HelseSynenoBehovsendt))
            {
                helseSynenoBehovReport = presenter.GetReport<R19BehovLibOnKurveSolvivanFormReportViewModel>();
            }

            // For each form, the matching view gets this form as its report and is printed.
            // Because the views are created above for exactly the types present, the view in each
            // case is never null.
            foreach (var kurveForm in libOnKurve)
            {
                var wasPrinted = false;
                switch (kurveForm.ReportType)
                {
                    case KurveReportType.SykehusetOIF:
                        sykehusetOifKurvereport.ViewModel.Report = kurveForm;
                        wasPrinted = presenter.Print(sykehusetOifKurvereport, printerConfigurationItem, duplexing: printKurveDuplex);
                        break;
                    case KurveReportType.HelseQuarinixHelseSynenoOslo:
                        helseQuarinixKurveeport.ViewModel.Report = kurveForm;
                        wasPrinted = presenter.Print(helseQuarinixKurveeport, printerConfigurationItem, duplexing: printKurveDuplex);
                        break;
                    case KurveReportType.HelseGalvivan:
                        galvivanKurvereport.ViewModel.Report = kurveForm;
                        wasPrinted = presenter.Print(galvivanKurvereport, printerConfigurationItem, duplexing: printKurveDuplex);
                        break;
                    case KurveReportType.HelseSyneno:
                        helseSynenoKurvereport.ViewModel.Report = kurveForm;
                        wasPrinted = presenter.Print(helseSynenoKurvereport, printerConfigurationItem, duplexing: printKurveDuplex);
                        break;
                    case KurveReportType.SykehusetOIFBehov:
                        sykehusetOifBehovReport.ViewModel.Report = kurveForm;
                        wasPrinted = presenter.Print(sykehusetOifBehovReport, printerConfigurationItem, duplexing: printKurveDuplex);
                        break;
                    case KurveReportType.HelseQuarinixHelseSynenoOsloBehov:
                        helseQuarinixBehovReport.ViewModel.Report = kurveForm;
                        wasPrinted = presenter.Print(helseQuarinixBehovReport, printerConfigurationItem, duplexing: printKurveDuplex);
                        break;
                    case KurveReportType.HelseGalvivanBehov:
                        galvivanBehovReport.ViewModel.Report = kurveForm;
                        wasPrinted = presenter.Print(galvivanBehovReport, printerConfigurationItem, duplexing: printKurveDuplex);
                        break;
                    case KurveReportType.HelseSynenoBehovsendt:
                        helseSynenoBehovReport.ViewModel.Report = kurveForm;
                        wasPrinted = presenter.Print(helseSynenoBehovReport, printerConfigurationItem, duplexing: printKurveDuplex);
                        break;
                }
                // Each form is logged on its own, so one failed print in a batch does not stop the
                // others from being logged. A type not covered by the switch leaves `wasPrinted`
                // false.
                if (wasPrinted && currentPrintoutType != null && currentPatientId != null && currentUserId != null)
                {
                    printService.LogPrintout(currentPrintoutType.Value, currentUserId.Value, currentPatientId.Value, SerializeData(kurveForm));
                }
            }

        }

        /// <summary>
        /// Adds every supported form to the paginator, prints the combined fixed document once, and
        /// logs all collected forms if that single job succeeds.
        /// </summary>
        private void PrintReportOnKurveFormSinglePrintJob(PrinterConfigurationItem printerConfigurationItem, Duplexing? printKurveDuplex = null)
        {
            ViewAndViewModel<R26LibOnKurveEldeMexFormReportViewModel> helseMiddKurvereport = null;
            ViewAndViewModel<R27BehovLibOnKurveEldeMexFormReportViewModel> helseMiddBehovReport = null;
            ViewAndViewModel<R28UtstyrVaeskebehandlingKurveEldeMexFormReportViewModel> helseMiddUtstyrVaeskebehandlingReport = null;
            ViewAndViewModel<R29LibOnKurveSyraDexFormReportViewModel> syraDexKurvereport = null;
            ViewAndViewModel<R30BehovLibOnKurveSyraDexFormReportViewModel> syraDexBehovReport = null;
            ViewAndViewModel<R31UtstyrVaeskebehandlingSyraDexFormReportViewModel> syraDexUtstyrVaeskebehandlingReport = null;


            // The two EldeMex OIF types share the R26 view, and the two Behov types share the R27
            // view.
            if (libOnKurve.Any(x => x.ReportType == KurveReportType.EldeMexOIF || x.ReportType == KurveReportType.EldeMexOIFUtenUtgått))
            {
                helseMiddKurvereport = presenter.GetReport<R26LibOnKurveEldeMexFormReportViewModel>();
            }
            if (libOnKurve.Any(x => x.ReportType == KurveReportType.EldeMexOIFBehov || x.ReportType == KurveReportType.EldeMexOIFBehovUtenNavn))
            {
                helseMiddBehovReport = presenter.GetReport<R27BehovLibOnKurveEldeMexFormReportViewModel>();
            }
            if (libOnKurve.Any(x => x.ReportType == KurveReportType.EldeMexOIFKYS))
            {
                helseMiddUtstyrVaeskebehandlingReport = presenter.GetReport<R28UtstyrVaeskebehandlingKurveEldeMexFormReportViewModel>();
            }
            if (libOnKurve.Any(x => x.ReportType == KurveReportType.SyraDex))
            {
                syraDexKurvereport = presenter.GetReport<R29LibOnKurveSyraDexFormReportViewModel>();
            }
            if (libOnKurve.Any(x => x.ReportType == KurveReportType.SyraDexBehov))
            {
                syraDexBehovReport = presenter.GetReport<R30BehovLibOnKurveSyraDexFormReportViewModel>();
            }
            if (libOnKurve.Any(x => x.ReportType == KurveReportType.SyraDexKYS))
            {
                syraDexUtstyrVaeskebehandlingReport = presenter.GetReport<R31UtstyrVaeskebehandlingSyraDexFormReportViewModel>();
            }

            // Every form in the list is added here, whichever case it matched. One successful
            // print therefore logs all of them.
            List<LibOnKurve> printedKurveForms = new List<LibOnKurve>();
            foreach (var kurveForm in libOnKurve)
            {
                switch (kurveForm.ReportType)
                {
                    case KurveReportType.EldeMexOIF:
                    case KurveReportType.EldeMexOIFUtenUtgått:
                        helseMiddKurvereport.ViewModel.Report = kurveForm;

                        documentPaginator.AddReport(helseMiddKurvereport);
                        break;
                    case KurveReportType.SyraDex:
                        syraDexKurvereport.ViewModel.Report = kurveForm;

                        documentPaginator.AddReport(syraDexKurvereport);
                        break;
                    case KurveReportType.EldeMexOIFBehov:
                    case KurveReportType.EldeMexOIFBehovUtenNavn:
                        helseMiddBehovReport.ViewModel.Report = kurveForm;

                        documentPaginator.AddReport(helseMiddBehovReport);
                        break;
                    case KurveReportType.EldeMexOIFKYS:
                        helseMiddUtstyrVaeskebehandlingReport.ViewModel.Report = kurveForm;

                        documentPaginator.AddReport(helseMiddUtstyrVaeskebehandlingReport);
                        break;
                    case KurveReportType.SyraDexBehov:
                        syraDexBehovReport.ViewModel.Report = kurveForm;

                        documentPaginator.AddReport(syraDexBehovReport);
                        break;
                    case KurveReportType.SyraDexKYS:
                        syraDexUtstyrVaeskebehandlingReport.ViewModel.Report = kurveForm;

                        documentPaginator.AddReport(syraDexUtstyrVaeskebehandlingReport);
                        break;
                }
                // Added after the switch, so a form whose type matched no case is still logged if
                // the job prints.
                printedKurveForms.Add(kurveForm);

            }
            // Builds one fixed document from all the reports added above, in list order.
            var document = documentPaginator.GetFixedDocument();

            var wasPrinted = presenter.PrintDocument(document, printerConfigurationItem, duplexing: printKurveDuplex);
            if (wasPrinted && currentPrintoutType != null && currentPatientId != null && currentUserId != null)
            {
                foreach (var kurveForm in printedKurveForms)
                { 
                    printService.LogPrintout(currentPrintoutType.Value, currentUserId.Value, currentPatientId.Value, SerializeData(kurveForm));
                }
            }
            // Clears the paginator so the next single-job print starts empty. It is reached only
            // when no earlier step in this method throws.
            documentPaginator.Reset();
        }

        /// <summary>
        /// Turns a printed document into XML text for the printout log.
        /// </summary>
        private static string SerializeData<T>(T data)
        {
            using (var memoryStream = new MemoryStream())
            {
                // Built for the compile-time type `T`, which is the declared type of the argument
                // at each call site.
                var serializer = new DataContractSerializer(typeof(T));
                serializer.WriteObject(memoryStream, data);
                // `WriteObject` leaves the position at the end of the stream, so it must be
                // rewound before reading or `ReadToEnd` would return an empty string.
                memoryStream.Seek(0, SeekOrigin.Begin);

                using (var reader = new StreamReader(memoryStream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Prints the status report stored by `CheckForResponsibleDoctorAndPrintLibAtATimepoint`
        /// and logs it as type 'S' on success.
        /// </summary>
        private void PrintVibStatusReport()
        {
            // This overload takes no callback and returns the items directly. A null result skips
            // both printing and logging.
            var printerConfigurationItems = printService.LoadPrinterConfiguration();
            if (printerConfigurationItems != null)
            {
                // Null when no item has type `Medisinkort`. The presenter receives it unchanged,
                // as in the asynchronous callbacks.
                var printerConfigurationItem = printerConfigurationItems.FirstOrDefault(item => item.PrintoutType == PrintoutType.Medisinkort);

                var institution = institutionService.GetCurrentInstitution();
                bool wasPrinted = false;

                // The institution setting picks between the FENBENOR and the standard status
                // layout.
                if (institution.UseFENBENORVariantOfLibHistorikk)
                {
                    var report = presenter.GetReport<R10VibStatusReportFenbenorViewModel>();
                    report.ViewModel.Report = vibStatus;

                    wasPrinted = presenter.Print(report, printerConfigurationItem);
                }
                else
                {
                    var report = presenter.GetReport<R10VibStatusReportViewModel>();
                    report.ViewModel.Report = vibStatus;

                    wasPrinted = presenter.Print(report, printerConfigurationItem);
                }
                if (wasPrinted && currentPrintoutType != null && currentPatientId != null && currentUserId != null)
                {
                    printService.LogPrintout(currentPrintoutType.Value, currentUserId.Value, currentPatientId.Value, SerializeData(vibStatus));
                }
            }
        }
    }
}
