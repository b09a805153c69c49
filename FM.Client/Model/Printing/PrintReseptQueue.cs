/*
 * Prints a patient's pending prescriptions through a chain of asynchronous callbacks. Print asks
 * the patient service which kinds of pending prescriptions exist and may ask the user for a fax
 * recipient. It then fetches the print queue and loads the printer configuration. Reports are
 * printed by printout type in a fixed order: SlvPrescription, then PaperPrescriptionWhite, then
 * PaperPrescriptionBlue. After each type, the VibItems of the reports the user confirmed are sent
 * back through ConfirmReseptPrinted before the next type starts. The caller's callback gets false
 * when a step fails, and otherwise whether any confirmation succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using System.Windows;
using FM.Client.Framework;
using FM.Client.View.Presenters;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Printing;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using I18NProperties = FM.Client.ViewModel.I18NProperties;
using VALMEBEX.Client.Framework;

namespace FM.Client.Model.Printing
{
    /// <summary>
    /// Holds no state between runs except the injected services, so each Print call carries its own
    /// queue, configuration and callback through the closures.
    /// </summary>
    public class PrintReseptQueue : IPrintReseptQueue
    {
        private readonly IReportPresenter reportPresenter;
        private readonly IPrintService printService;
        /// <summary>
        /// Used here only to let the user pick the recipient for fax prescriptions.
        /// </summary>
        private readonly IS17SearchInHerPresenter s17Presenter;
        private readonly IMessageBoxPresenter messageBoxPresenter;
        private readonly IPatientService patientService;

        /// <summary>
        /// Shortcut to the shared localized-strings instance that supplies every dialog heading,
        /// text and button label below.
        /// </summary>
        private static FM.Client.ViewModel.I18NProperties I18N
        {
            get { return FM.Client.ViewModel.I18NProperties.Instance; }
        }

        public PrintReseptQueue(IReportPresenter reportPresenter, IPrintService printService, IPatientService patientService, IS17SearchInHerPresenter s17Presenter,
            IMessageBoxPresenter messageBoxPresenter)
        {
            this.reportPresenter = reportPresenter;
            this.printService = printService;
            this.s17Presenter = s17Presenter;
            this.messageBoxPresenter = messageBoxPresenter;
            this.patientService = patientService;
        }

        /// <summary>
        /// Entry point of the chain; it returns at once, and the outcome arrives later through
        /// callback.
        /// </summary>
        public void Print(Guid patientId, Guid doctorUserId, Organisation responsibleWard, Action<bool> callback)
        {
            // The result tuple holds (fax prescription pending, S39 prescription pending).
            patientService.SigningQueueContainsFaxResept(patientId, result => GetReseptPrintQueue(patientId, doctorUserId, responsibleWard, result, callback));
        }

        private void GetReseptPrintQueue(Guid patientId, Guid doctorUserId, Organisation responsibleWard, IResult<Tuple<bool, bool>> result, Action<bool> callback)
        {
            if (result.Successful)
            {
                var hasPendingReseptOverFax = result.Value.Item1;
                var hasPendingReseptOverS39 = result.Value.Item2;

                FaxReseptHeaderInfo faxReseptHeaderInfo = null;
                if (hasPendingReseptOverFax)
                {
                    // The search gets the negation of the S39 flag; when it returns null,
                    // faxReseptHeaderInfo stays null and the queue is fetched without fax header
                    // data.
                    var arItem = s17Presenter.SearchForFaxReseptRecipient(!hasPendingReseptOverS39);
                    if (arItem != null)
                    {
                        // A recipient with no fax-type address still gets a header, with an empty
                        // fax number.
                        var address = arItem.ElectronicAddresses.FirstOrDefault(x => x.Type == CodingSystems.ElectronicAddressType.Faxnummer);
                        var recipientFaxNumber = address == null ? string.Empty : address.Address;
                        faxReseptHeaderInfo = new FaxReseptHeaderInfo
                        {
                            RecipientFaxNumer = recipientFaxNumber,
                            RecipientName = arItem.Name
                        };
                    }
                }

                // A null responsibleWard passes a null ward name instead of throwing.
                printService.GetReseptPrintQueue(patientId, doctorUserId, faxReseptHeaderInfo, responsibleWard?.GetAvdeling().OrganisationName,
                    printQueue => LoadPrinterConfiguration(printQueue, callback));
            }
            else
            {
                callback(false);
            }
        }

        /// <summary>
        /// Second step: printing needs both the queue and the printer configuration, so a failed
        /// queue fetch ends the chain with false.
        /// </summary>
        private void LoadPrinterConfiguration(IResult<ReseptPrintQueue> result, Action<bool> callback)
        {
            if (result.Successful)
            {
                // The closure keeps the loaded queue so the next step receives both results
                // together.
                printService.LoadPrinterConfiguration(r => PrinterConfigurationLoaded(result.Value, r, callback));
            }
            else
            {
                callback(false);
            }
        }
        /// <summary>
        /// Third step: starts the per-type passes with SlvPrescription and anythingPrinted set to
        /// false; later types are chained from inside PrintAllReportsForPrintoutType.
        /// </summary>
        private void PrinterConfigurationLoaded(ReseptPrintQueue printQueue, IResult<IList<PrinterConfigurationItem>> result, Action<bool> callback)
        {
            if (result.Successful && result.Value != null)
            {
                try
                {
                    PrintAllReportsForPrintoutType(printQueue, result.Value, PrintoutType.SlvPrescription, false, callback);
                }
                catch (Exception)
                {
                    callback(false);
                    // The caller is told of the failure, and the exception is still rethrown to
                    // the caller of this callback.
                    throw;
                }
            }
            else
            {
                callback(false);
            }
        }

        private void MakeCallback(Action<bool> callback, bool anythingPrinted)
        {
            callback(anythingPrinted);
        }

        /// <summary>
        /// Handles one printout type, then either recurses with the next type or finishes with the
        /// callback. The next type after SlvPrescription is PaperPrescriptionWhite; after any other
        /// type it is PaperPrescriptionBlue, and the chain stops once Blue is done.
        /// </summary>
        private void PrintAllReportsForPrintoutType(ReseptPrintQueue printQueue, IList<PrinterConfigurationItem> printerConfiguration, PrintoutType printoutType,
            bool anythingPrinted, Action<bool> callback)
        {
            var successfullyPrintedList = new List<ReseptReport>();
            // Deferred query, so it is re-evaluated each time the batch loops or the list is added
            // below.
            var reportsForPrintoutType = printQueue.ReseptReports.Where(p => GetPrintoutType(p) == printoutType);
            PrintoutType nextPrintoutType = printoutType == PrintoutType.SlvPrescription ? PrintoutType.PaperPrescriptionWhite : PrintoutType.PaperPrescriptionBlue;

            var cancelled = false;

            // With no reports of this type, no printer lookup or dialog happens and control goes
            // straight to the chaining code at the end.
            if (reportsForPrintoutType.Any())
            {
                // Throws PrintingFailedException when the type has no configuration and there is
                // no default print queue; the exception leaves this method.
                var printConfigItem = GetPrinterConfig(printerConfiguration, printoutType);
                var result = 0;
                // Repeats the whole batch while the batch question is answered with button 1 (No).
                // On manual feed, result stays 0, so this runs once.
                do
                {
                    foreach (var report in reportsForPrintoutType)
                    {
                        // 0 means go ahead. On manual feed the user is asked to load the form
                        // first: button 0 is Ready, button 1 is Cancel and stops this type.
                        var ready = 0;
                        if (printConfigItem.IsManualFeed)
                        {
                            ready =
                                messageBoxPresenter.ShowQuestion(
                                    I18N.PrintingConfirmDialogHeading,
                                    I18N.PrintingConfirmForm(GetTranslatedNameForPrintoutType(printoutType)),
                                    MessageBoxButtons.Create(I18N.PrintingReady, I18N.UiCancelButton).DefaultButtonIndexIs(0));
                            cancelled = ready == 1;
                        }

                        var yesNo = 0;
                        if (ready == 0)
                        {
                            // On manual feed, each report is reprinted while the user answers No
                            // (1). Yes (0) records it as printed, and the stop button (2) cancels.
                            // Without manual feed, yesNo stays 0, so the report prints once and is
                            // recorded later by the batch question.
                            do
                            {
                                try
                                {
                                    PrintSingleReport(report, printConfigItem);
                                }
                                catch (Exception)
                                {
                                    callback(false);
                                    throw;
                                }

                                if (printConfigItem.IsManualFeed)
                                {
                                    yesNo =
                                        messageBoxPresenter.ShowQuestion(
                                            I18N.PrintingConfirmDialogHeading,
                                            I18N.PrintingConfirmPrintPage(string.Format("{0}{1}\n", "\n      ", string.Join("\n      ", report.VibItemNames))),
                                            MessageBoxButtons.Create(I18N.UiYes, I18N.UiNo, I18N.PrintingConfirmStopPrintingButton).DefaultButtonIndexIs(0));
                                    cancelled = yesNo == 2;
                                    if (yesNo == 0)
                                    {
                                        successfullyPrintedList.Add(report);
                                    }
                                }
                            } while (yesNo == 1);
                        }

                        // A cancel from either dialog skips the remaining reports of this type.
                        if (cancelled)
                        {
                            break;
                        }
                    }

                    // Without manual feed, one question after the whole batch decides it: Yes adds
                    // every report of the type, No reprints the batch and Stop cancels.
                    if (!cancelled && !printConfigItem.IsManualFeed)
                    {
                        result =
                            messageBoxPresenter.ShowQuestion(
                                I18N.PrintingConfirmDialogHeading,
                                I18N.PrintingConfirmPrintType(GetTranslatedNameForPrintoutType(printoutType)),
                                MessageBoxButtons.Create(I18N.UiYes, I18N.UiNo, I18N.PrintingConfirmStopPrintingButton).DefaultButtonIndexIs(0));
                        cancelled = result == 2;
                        if (result == 0)
                        {
                            successfullyPrintedList.AddRange(reportsForPrintoutType);
                        }
                    }
                } while (result == 1);

                // Only reports the user confirmed are reported back, flattened to their VibItems.
                if (successfullyPrintedList.Any())
                {
                    var vibItems = new List<VibItem>();
                    foreach (var report in successfullyPrintedList)
                    {
                        vibItems.AddRange(report.VibItems);
                    }

                    if (vibItems.Any())
                    {
                        // The chain continues from the confirmation callback whether or not
                        // confirmation succeeded; only a successful one sets anythingPrinted.
                        printService.ConfirmReseptPrinted(vibItems, confirmResult =>
                        {
                            anythingPrinted = anythingPrinted || confirmResult.Successful;

                            if (!cancelled && printoutType != PrintoutType.PaperPrescriptionBlue)
                            {
                                PrintAllReportsForPrintoutType(printQueue, printerConfiguration, nextPrintoutType, anythingPrinted, callback);
                            }
                            else
                            {
                                MakeCallback(callback, anythingPrinted);
                            }
                        });
                        // Returning here keeps the synchronous continuation below from also
                        // running, so only one path advances the chain.
                        return;
                    }
                }
            }

            // Reached when the type had no reports, no confirmed reports, or confirmed reports
            // without VibItems. A cancel ends the whole run and reports the result so far.
            if (!cancelled && printoutType != PrintoutType.PaperPrescriptionBlue)
            {
                PrintAllReportsForPrintoutType(printQueue, printerConfiguration, nextPrintoutType, anythingPrinted, callback);
            }
            else
            {
                MakeCallback(callback, anythingPrinted);
            }
        }

        /// <summary>
        /// Gives the localized form name used in the prompts; any other type gets an empty string.
        /// </summary>
        private static String GetTranslatedNameForPrintoutType(PrintoutType printoutType)
        {
            switch (printoutType)
            {
                case PrintoutType.SlvPrescription:
                    return I18N.PrintingSlvResept;
                case PrintoutType.PaperPrescriptionBlue:
                    return I18N.PrintingPrintoutTypeBlue;
                case PrintoutType.PaperPrescriptionWhite:
                    return I18N.PrintingPrintoutTypeWhite;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Picks the report view model from the report's concrete type. A report matching none of
        /// these types prints nothing.
        /// </summary>
        private void PrintSingleReport(ReseptReport report, PrinterConfigurationItem printerConfiguration)
        {
            if (report is SlvReseptReport)
            {
                var viewAndViewModel = reportPresenter.GetReport<R09SlvPrescriptionViewModel>();
                viewAndViewModel.ViewModel.Report = (SlvReseptReport) report;
                reportPresenter.Print(viewAndViewModel, printerConfiguration);
            }
            else if (report is BlaReseptPlainReport)
            {
                var viewAndViewModel = reportPresenter.GetReport<R01BluePrescriptionWhitePaperA4ViewModel>();
                viewAndViewModel.ViewModel.Report = (BlaReseptPlainReport) report;
                reportPresenter.Print(viewAndViewModel, printerConfiguration);
            }
            else if (report is BlaReseptPrePrintedReport)
            {
                var viewAndViewModel = reportPresenter.GetReport<R02BluePrescriptionPreprintedFormViewModel>();
                // Only the preprinted blue form gets the configured offset applied.
                viewAndViewModel.ViewModel.Shift = GetReportShiftInPixels(printerConfiguration);
                viewAndViewModel.ViewModel.Report = (BlaReseptPrePrintedReport) report;
                reportPresenter.Print(viewAndViewModel, printerConfiguration);
            }
            else if (report is HvitReseptPlainReport)
            {
                var viewAndViewModel = reportPresenter.GetReport<R03WhitePrescriptionWhitePaperA4ViewModel>();
                viewAndViewModel.ViewModel.Report = (HvitReseptPlainReport) report;
                reportPresenter.Print(viewAndViewModel, printerConfiguration);
            }
            else if (report is HvitReseptPrePrintedReport)
            {
                var viewAndViewModel = reportPresenter.GetReport<R04WhitePrescriptionPreprintedFormViewModel>();
                viewAndViewModel.ViewModel.Report = (HvitReseptPrePrintedReport) report;
                reportPresenter.Print(viewAndViewModel, printerConfiguration);
            }
        }

        /// <summary>
        /// Treats the configured shift as centimetres and converts it to 96-per-inch
        /// device-independent units: 96 / 2.54 ≈ 37.8 per cm, so a 0.5 shift becomes about 18.9.
        /// </summary>
        private static Vector GetReportShiftInPixels(PrinterConfigurationItem printerConfiguration)
        {
            return new Vector(
                printerConfiguration.HorizontalShift * 96.0/2.54,
                printerConfiguration.VerticalShift * 96.0/2.54);
        }

        /// <summary>
        /// Reports of any other type map to Unspecified, which matches none of the three passes, so
        /// they are never printed.
        /// </summary>
        private static PrintoutType GetPrintoutType(ReseptReport report)
        {
            var type = PrintoutType.Unspecified;
            if (report is SlvReseptReport)
            {
                type = PrintoutType.SlvPrescription;
            }
            else if (report is BlaReseptPlainReport
                     || report is BlaReseptPrePrintedReport)
            {
                type = PrintoutType.PaperPrescriptionBlue;
            }
            else if (report is HvitReseptPlainReport
                     || report is HvitReseptPrePrintedReport)
            {
                type = PrintoutType.PaperPrescriptionWhite;
            }
            return type;
        }

        /// <summary>
        /// Uses the first configuration entry for the type. Without one, it falls back to the
        /// system default print queue with plain paper and no manual feed.
        /// </summary>
        private static PrinterConfigurationItem GetPrinterConfig(IList<PrinterConfigurationItem> printerConfiguration, PrintoutType printoutType)
        {
            var item = printerConfiguration.FirstOrDefault(it => it.PrintoutType == printoutType);
            if (item == null)
            {
                var printQueue = PrinterUtils.GetDefaultPrintQueue();
                if (printQueue != null)
                {
                    item = new PrinterConfigurationItem(printoutType)
                    {
                        Printer = printQueue.FullName,
                        IsManualFeed = false,
                        IsPlainPaper = true
                    };
                }
                else
                {
                    throw new PrintingFailedException(I18N.PrintingConfigurationMissing);
                }
            }
            return item;
        }
    }
}
