/*
 * Turns an incoming EPJ print request into printed reports. PrintReports first settles the target
 * print queue: the first configured printer for external EPJ printouts when the request asks for
 * configuration, else the request's own printer, else a print dialog. PreparePrints then fetches
 * each requested report kind from the print service and hands it to Print. The request and the
 * queue live in instance fields shared by these steps, so PreparePrints and Print rely on
 * PrintReports having set them. Report views are built and printed on the UI thread through the
 * dispatcher, and print tickets are cached statically per queue and input bin across instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using System.Windows.Controls;
using FM.Client.Framework;
using FM.Client.Model.Printing;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Epj;
using FM.Common.ClientServerApi.Printing;
using FM.Common.DataModel;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;
using VALMEBEX.Client.ViewModel;

namespace FM.Client.Model.EpjApi
{
    /// <summary>
    /// Handles printing of reports needed for epj api
    /// </summary>
    public class EpjApiReportPrinter : IEpjApiReportPrinter
    {
        // Mapping of print ticket-instances by print queue. Primarily used for shared network printers to make 
        // printing faster, i.e. select the print ticket once (resource-intensive) and reuse it for the 
        // rest of the printing session
        private static readonly IDictionary<Tuple<PrintQueue,string>, PrintTicket> PrintTickedByPrintQueue = new Dictionary<Tuple<PrintQueue,string>, PrintTicket>();

        /// <summary>
        /// Supplies the printer configuration and the data for every report; each report fetch is
        /// made outside the dispatcher calls.
        /// </summary>
        private readonly IPrintService printService;
        /// <summary>
        /// Builds a view together with its report view model for a given view model type; it is
        /// used only inside dispatcher delegates.
        /// </summary>
        private readonly IReportPresenter reportPresenter;
        /// <summary>
        /// Set at the start of PrintReports and read by PreparePrints and GetUserPrinterSelection;
        /// PrinterToUse on it may be rewritten from configuration.
        /// </summary>
        private EpjPrintRequest epjPrintRequest;
        /// <summary>
        /// Queue that every report of the current request goes to; each path of PrintReports
        /// reassigns it, and null means nothing is printed.
        /// </summary>
        private PrintQueue printQueue;

        public EpjApiReportPrinter(IPrintService printService, IReportPresenter reportPresenter)
        {
            this.printService = printService;
            this.reportPresenter = reportPresenter;
        }

        /// <summary>
        /// Handle received print request, fetch print data and print to the configured printer,
        /// or to a printer selected by the user if none is configured
        /// </summary>
        /// <param name="printRequest">Configuration of print</param>
        public void PrintReports(EpjPrintRequest printRequest)
        {
            // Store for use when iterating through items to print
            epjPrintRequest = printRequest;

            // Always use config if possible
            if (epjPrintRequest.UseConfiguratedPrinter)
            {
                // Fetch configured printer
                var printerConfigs = printService.LoadPrinterConfiguration();
                // With no configurations at all, PrinterToUse keeps whatever the request brought.
                if (printerConfigs.Any())
                {
                    // Picks the first ExternalEpj entry. If none matches, this sets PrinterToUse
                    // to null, replacing a printer named in the request, and the dialog path
                    // follows. Example: configs [other type, ExternalEpj printer B] give B.
                    epjPrintRequest.PrinterToUse = printerConfigs.FirstOrDefault(x => x.PrintoutType == PrintoutType.ExternalEpj);
                }
            }

            // No set printer, get user selection
            if (epjPrintRequest.PrinterToUse == null)
            {
                // Invoke runs the selection on the UI thread and waits for it, so printQueue is
                // set, or null after a cancel, before the check below.
                System.Windows.Application.Current.Dispatcher.Invoke(()=>GetUserPrinterSelection());
            }
            else // Using configured
            {
                // Load the configured print queue also, for convenience of use
                printQueue = PrinterUtils.GetPrintQueue(epjPrintRequest.PrinterToUse.Printer);
            }

            // Valid printqueue?
            if (printQueue != null)
            {
                // A cancelled dialog or an unresolvable printer name leaves printQueue null, and
                // the request ends without printing anything.
                PreparePrints();
            }
        }

        /// <summary>
        /// Prints the requested sections in a fixed order: dosett, AK journal, unsigned AK list,
        /// administration on PLO, then VIB/LIB cards. Each section runs only when its part of the
        /// request is non-null and fetches data per patient item. Where a null report is checked
        /// for, it is skipped, and each report is printed synchronously through the dispatcher.
        /// </summary>
        private void PreparePrints()
        {
            // Cache organization value for use with filters
            string organizationSone = epjPrintRequest.OrganizationSone;
            string organizationDelsone = epjPrintRequest.OrganizationDelsone;
            string organizationDistrict = epjPrintRequest.OrganizationDistrict;

            // Dosett
            if (epjPrintRequest.Dosett != null)
            {
                // Cache for ease of reading and access
                var dosett = epjPrintRequest.Dosett;

                // Set filter for all dosett reports
                var dosettFilter = new DosettPrintQueryFilter
                {
                    DosettsOnly = dosett.OnlyDosettMedication,
                    IncludeStopped = dosett.IncludeSeponated,
                    StartDate = dosett.StartDate,
                };

                // One filter object is reused for all patients. The three organization fields are
                // overwritten on every pass, so no patient keeps the previous patient's values.
                // Items 3 to 5 override Sone, Delsone and district only when they hold
                // non-whitespace text; for example, an Item3 of a single space falls back to
                // organizationSone.
                foreach (var queueItem in dosett.PatientItems)
                {
                    // Set organization to patient value (or use default)
                    dosettFilter.Sone = string.IsNullOrWhiteSpace(queueItem.Item3)
                        ? organizationSone
                        : queueItem.Item3;
                    dosettFilter.Delsone = string.IsNullOrWhiteSpace(queueItem.Item4)
                        ? organizationDelsone
                        : queueItem.Item4;
                    dosettFilter.DistrictOrganizationName = string.IsNullOrWhiteSpace(queueItem.Item5)
                        ? organizationDistrict
                        : queueItem.Item5;

                    // DosettType selects both the form that is fetched and the report view; a
                    // value not listed here prints nothing for that patient.
                    switch (dosett.DosettType)
                    {
                        case DosettType.Normal:
                            // Normal fetches the mini dosett form data but prints it with the R24
                            // view, in portrait.
                            var normalMiniDosett = printService.GetMiniDosettForm(queueItem.Item1, queueItem.Item2, dosettFilter, epjPrintRequest.OrganizationName);
                            // Invoke blocks until the view is built and printed, so reports leave
                            // in patient order and the next fetch waits for the previous print.
                            System.Windows.Application.Current.Dispatcher.Invoke(() =>
                            {
                                var r24NormalMiniDosettReport_viewAndViewModel = reportPresenter.GetReport<R24NormalMiniDosettReportViewModel>();
                                r24NormalMiniDosettReport_viewAndViewModel.ViewModel.Report = normalMiniDosett;
                                Print(r24NormalMiniDosettReport_viewAndViewModel);
                            });
                            break;
                        case DosettType.NormalDosett:
                            // NormalDosett fetches the full dosett form and prints it in landscape
                            // through the R21 view.
                            var normalDosett = printService.GetDosettForm(queueItem.Item1, queueItem.Item2, dosettFilter, epjPrintRequest.OrganizationName);
                            System.Windows.Application.Current.Dispatcher.Invoke(() =>
                            {
                                var r21DosettReport_viewAndViewModel = reportPresenter.GetReport<R21DosettReportViewModel>();
                                r21DosettReport_viewAndViewModel.ViewModel.Report = normalDosett;
                                Print(r21DosettReport_viewAndViewModel, true);
                            });
                            break;
                        case DosettType.MiniDosett:
                            // MiniDosett fetches the same form data as Normal but prints it with
                            // the R22 view.
                            var miniDosett = printService.GetMiniDosettForm(queueItem.Item1, queueItem.Item2, dosettFilter, epjPrintRequest.OrganizationName);
                            System.Windows.Application.Current.Dispatcher.Invoke(() =>
                            {
                                var r22MiniDosettReport_viewAndViewModel = reportPresenter.GetReport<R22MiniDosettReportViewModel>();
                                r22MiniDosettReport_viewAndViewModel.ViewModel.Report = miniDosett;
                                Print(r22MiniDosettReport_viewAndViewModel);
                            });
                            break;
                    }
                }
            }

            // AK-journal
            if (epjPrintRequest.AkJournal != null)
            {
                // Cache for ease of reading and access
                var akJournal = epjPrintRequest.AkJournal;

                // Items 3 to 5 fall back to the request's organization values exactly as in the
                // dosett section.
                foreach (var queueItem in akJournal.PatientItems)
                {
                    // The boolean argument is the inverse of IncludeAkHistoric, and the first four
                    // arguments are passed as null.
                    var akJournalReport = printService.PrintAkJournal(null, null, null, null, !akJournal.IncludeAkHistoric, queueItem.Item1, string.IsNullOrWhiteSpace(queueItem.Item3)
                            ? organizationSone
                            : queueItem.Item3, string.IsNullOrWhiteSpace(queueItem.Item4)
                            ? organizationDelsone
                            : queueItem.Item4, string.IsNullOrWhiteSpace(queueItem.Item5)
                            ? organizationDistrict
                            : queueItem.Item5);
                    // A null report is skipped, so that patient produces no printout.
                    if (akJournalReport != null)
                    {
                        System.Windows.Application.Current.Dispatcher.Invoke(() =>
                        {
                            var r25AkJournalReport_viewAndViewModel = reportPresenter.GetReport<R25AkJournalReportViewModel>();
                            r25AkJournalReport_viewAndViewModel.ViewModel.Report = akJournalReport;
                            Print(r25AkJournalReport_viewAndViewModel);
                        });
                    }
                }
            }

            // Unsigned AK-list
            if (epjPrintRequest.AkJournalList != null)
            {
                // A single report covers all listed patients. It is built from their Item1
                // identifiers and the request-level organization values rather than per-item
                // overrides. Only the Temporal list type passes StartDate and EndDate; any other
                // type passes null dates.
                var personIdentifiers = new List<Guid>();
                // With PatientItems null, the list stays empty and is still passed to the service.
                if (epjPrintRequest.AkJournalList.PatientItems != null)
                {
                    foreach (var patientItem in epjPrintRequest.AkJournalList.PatientItems)
                    {
                        personIdentifiers.Add(patientItem.Item1);
                    }
                }

                // Cache for ease of reading and access
                var akJournalList = epjPrintRequest.AkJournalList;

                // Get report - Temporal filter    
                var akJournalListReport = akJournalList.ListType == AkListType.Temporal 
                    ? printService.GetUnsignedAkEntries(Guid.Empty, epjPrintRequest.OrganizationName,epjPrintRequest.OrganizationCity,epjPrintRequest.OrganizationSone,epjPrintRequest.OrganizationDelsone,epjPrintRequest.OrganizationDistrict, akJournalList.StartDate, akJournalList.EndDate, personIdentifiers)
                    : printService.GetUnsignedAkEntries(Guid.Empty, epjPrintRequest.OrganizationName,epjPrintRequest.OrganizationCity,epjPrintRequest.OrganizationSone,epjPrintRequest.OrganizationDelsone,epjPrintRequest.OrganizationDistrict, null, null, personIdentifiers);

                // Update sorting
                if (akJournalListReport != null)
                switch (akJournalList.Sortering)
                {
                    // The unbraced null check above guards this switch. Both date sortings put the
                    // newest entry first, patient name sorts ascending, and any other Sortering
                    // keeps the order the service returned.
                    case AkListSortering.DosingDate:
                        akJournalListReport.Entries = akJournalListReport.Entries.OrderByDescending(x => x.DosingDate)
                            .ToList();
                        break;
                    case AkListSortering.ControlDate:
                        akJournalListReport.Entries = akJournalListReport.Entries.OrderByDescending(x => x.ControlDate)
                            .ToList();
                        break;
                    case AkListSortering.PatientName:
                        akJournalListReport.Entries = akJournalListReport.Entries.OrderBy(x => x.PatientName)
                            .ToList();
                        break;
                }

                // The list is printed through the R23 view, in portrait, only when the service
                // returned a report.
                if (akJournalListReport != null)
                {
                    System.Windows.Application.Current.Dispatcher.Invoke(() =>
                    {
                        var r23UnsignedAkJournalReport_viewAndViewModel =
                            reportPresenter.GetReport<R23UnsignedAkJournalReportViewModel>();
                        r23UnsignedAkJournalReport_viewAndViewModel.ViewModel.Report = akJournalListReport;
                        Print(r23UnsignedAkJournalReport_viewAndViewModel);
                    });
                }
            }

            // Administrering på plo
            if (epjPrintRequest.LibsToPlo != null)
            {
                // Cache for ease of reading and access
                var libToPlo = epjPrintRequest.LibsToPlo;

                // LibsToPlo does not have filter, only department so only iterate through items
                foreach (var queueItem in libToPlo.PatientItems)
                {
                    // The organization name comes from Item6 unless Item6 is null or its Name is
                    // empty. A whitespace-only name is still used, unlike the zone fields below,
                    // which are checked with IsNullOrWhiteSpace.
                    var orgName = queueItem.Item6 == null || string.IsNullOrEmpty(queueItem.Item6.Name)
                        ? epjPrintRequest.OrganizationName
                        : queueItem.Item6.Name;

                    
                    var sone = string.IsNullOrWhiteSpace(queueItem.Item3) ? organizationSone : queueItem.Item3;
                    var delSone = string.IsNullOrWhiteSpace(queueItem.Item4) ? organizationDelsone : queueItem.Item4;
                    var district = string.IsNullOrWhiteSpace(queueItem.Item5) ? organizationDistrict : queueItem.Item5;

                    // The arguments run name, district, then sone and delSone, which is a
                    // different order from the variables above.
                    var libToPloReport = printService.GetLibPloForm(queueItem.Item1, queueItem.Item2, orgName, district, sone, delSone);
                    if (libToPloReport != null)
                    {
                        System.Windows.Application.Current.Dispatcher.Invoke(() =>
                        {
                            var r20LibOnPloReport_viewAndViewModel =
                                reportPresenter.GetReport<R20LibOnPloReportViewModel>();
                            r20LibOnPloReport_viewAndViewModel.ViewModel.Report = libToPloReport;
                            // Administration on PLO reports print in landscape, as do full dosett
                            // forms; every other report here prints in portrait.
                            Print(r20LibOnPloReport_viewAndViewModel, true);
                        });
                    }
                }
            }

            if (epjPrintRequest.Vib != null)
            {
                var vibRequest = epjPrintRequest.Vib;
                // Item6 goes straight into the card query, and no organization fallback is applied
                // in this section.
                foreach (var queueItem in vibRequest.PatientItems)
                {
                    // HasToPrintNibFib chooses GetVibReport over GetLibReport; both receive the
                    // same arguments and return a MedicationCard.
                    MedicationCard vibReport = vibRequest.HasToPrintNibFib
                        ? printService.GetVibReport(queueItem.Item1, null, queueItem.Item2, queueItem.Item6, null)
                        : printService.GetLibReport(queueItem.Item1, null, queueItem.Item2, queueItem.Item6, null);

                    if (vibReport != null)
                    {
                        System.Windows.Application.Current.Dispatcher.Invoke(() =>
                        {
                            // The runtime type of the returned card decides the view: an
                            // M25MedicationCard goes to the R14 view, and any other card goes to
                            // the R07 view.
                            if (vibReport is M25MedicationCard)
                            {
                                var r14M251Report_viewAndViewModel = reportPresenter.GetReport<R14M251ReportViewModel>();
                                r14M251Report_viewAndViewModel.ViewModel.Report = vibReport;
                                Print(r14M251Report_viewAndViewModel);
                            }
                            else
                            {
                                var r07VibReport_viewAndViewModel = reportPresenter.GetReport<R07VibReportViewModel>();
                                r07VibReport_viewAndViewModel.ViewModel.Report = vibReport;
                                Print(r07VibReport_viewAndViewModel);
                            }
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Select set printq or let user select printer
        /// </summary>
        /// <returns>Whether the user selected a printer</returns>
        private bool GetUserPrinterSelection()
        {
            var isPrinterSelected = false;
            var library = string.Empty;
            DispatcherHelper.AllowUiToUpdate();

            try
            {
                var printDialog = new PrintDialog();
                // Cleared first, so that a cancelled dialog leaves no queue and PrintReports
                // prints nothing.
                printQueue = null;

                // If we have a set printer, use it
                if (epjPrintRequest.PrinterToUse != null)
                {
                    // A set printer is tried first; the dialog is shown only when that printer is
                    // missing or cannot be resolved by name.
                    printQueue = PrinterUtils.GetPrintQueue(epjPrintRequest.PrinterToUse.Printer);
                }

                // Invalid printQueue => set by user
                if (epjPrintRequest.PrinterToUse == null || printQueue == null)
                {
                    if (printDialog.ShowDialog() == true)
                    {
                        // The chosen queue is looked up again by name through PrinterUtils, the
                        // same way configured printers are resolved.
                        printQueue = PrinterUtils.GetPrintQueue(printDialog.PrintQueue.Name);
                        isPrinterSelected = true;
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including one raised by the dialog, is rethrown as a
                // PrintingFailedException wrapped in an AggregateException.
                throw new AggregateException(library, new PrintingFailedException(e));
            }

            // True only when the user confirmed the dialog; a resolved set printer returns false
            // even though printQueue is then valid.
            return isPrinterSelected;
        }


        /// <summary>
        /// Print directly with a instantiated ReportPresenter (viewmodel)
        /// Silent print -> Using preprogrammed print queue and no user interface
        /// </summary>
        /// <typeparam name="T">The viewmodel for printing</typeparam>
        /// <param name="reportAndViewModel">View and instantiated viewmodel</param>
        /// <param name="landscape">Orientation of paper</param>
        /// <returns>Success/failure</returns>
        public bool Print<T>(ViewAndViewModel<T> reportAndViewModel, bool landscape = false) where T : ViewModelBase<T>, IReportViewModel
        {
            // A fresh dialog is created for each report. Its queue and ticket are filled in below,
            // so it is shown only on the fallback path.
            var printDialog = new PrintDialog();
            var success = false;

            // We must have found the print queue before...
            printDialog.PrintQueue = printQueue;

            // Cache input bin default assuming PrinterToUse to be set if this is called
            var inputBin = PrinterUtils.GetInputBins(printQueue.Name).FirstOrDefault().Value;
           
            // The Value of the first input bin entry for the queue becomes part of the ticket
            // cache key, so the ticket is prepared for that bin.
            var printTicked = GetPrintTicket(printQueue, inputBin);
            if (printTicked != null)
            {
                // The ticket is the shared cached instance, so orientation must be set on every
                // call; otherwise a landscape job would leave the next portrait job in landscape.
                printTicked.PageOrientation = landscape ? PageOrientation.Landscape : PageOrientation.Portrait;
                printDialog.PrintTicket = printTicked;
                // Prints without showing the dialog, using the report view model's document
                // paginator and a fixed job name.
                printDialog.PrintDocument(reportAndViewModel.ViewModel.Document.DocumentPaginator, @"Print Job");
                success = true;
            }
            else // If the printer do not support ticket we must let the user select printer manually
            {
                // Without a usable ticket, the local default queue and its default ticket are
                // offered in the dialog, and success then depends on the user confirming.
                printDialog.PrintQueue = LocalPrintServer.GetDefaultPrintQueue();
                printDialog.PrintTicket = printDialog.PrintQueue.DefaultPrintTicket;
                printDialog.PrintTicket.PageOrientation = landscape ? PageOrientation.Landscape : PageOrientation.Portrait;

                if (printDialog.ShowDialog() == true)
                {
                    printDialog.PrintDocument(reportAndViewModel.ViewModel.Document.DocumentPaginator, @"Print Job");
                    success = true;
                }
            }

            // False only when the fallback dialog was cancelled.
            return success;
        }

        /// <summary>
        /// Returns a ticket for the queue and input bin, probed once and then cached statically for
        /// all printer instances. The lock serializes lookups, so concurrent callers neither build
        /// the same ticket twice nor change the dictionary at the same time.
        /// </summary>
        private static PrintTicket GetPrintTicket(PrintQueue printQueue, string inputBin)
        {
            lock (PrintTickedByPrintQueue)
            {
                var cacheKey = new Tuple<PrintQueue, string>(printQueue, inputBin);
                if (!PrintTickedByPrintQueue.TryGetValue(cacheKey, out var printTicket))
                {
                    // Try user ticket first
                    try
                    {
                        // The user ticket is tried before the default one. GetPrintCapabilities
                        // acts as a probe, and any exception from either step discards the ticket.
                        printTicket = printQueue.UserPrintTicket;
                        printQueue.GetPrintCapabilities(printTicket);
                    }
                    catch (Exception)
                    {
                        printTicket = null;
                    }

                    // If no success with user ticket => try default ticket
                    if (printTicket == null)
                    {
                        // Reached when the user ticket was unavailable or failed the probe.
                        try
                        {
                            printTicket = printQueue.DefaultPrintTicket;
                            printQueue.GetPrintCapabilities(printTicket);
                        }
                        catch (Exception)
                        {
                            printTicket = null;
                        }
                    }

                    // Only a ticket that passed a probe gets its bin set and is cached. A failure
                    // is not cached, so the next call probes again.
                    if (printTicket != null)
                    {
                        // The ticket returned by SetInputBinForPrintTicket replaces the probed one
                        // and is what gets cached and returned.
                        printTicket = PrinterUtils.SetInputBinForPrintTicket(printTicket, inputBin);
                        PrintTickedByPrintQueue.Add(cacheKey, printTicket);
                    }
                }

                // Entries for this queue with another bin are dropped, leaving at most one bin per
                // queue. Example: the cache holds (Q, bin1); a call with (Q, bin2) adds (Q, bin2)
                // and removes (Q, bin1).
                var toBeRemoved = PrintTickedByPrintQueue.Keys.Where(item => item.Item1 == printQueue && item.Item2 != inputBin).ToList();
                foreach (var key in toBeRemoved)
                {
                    PrintTickedByPrintQueue.Remove(key);
                }

                // Null when neither ticket passed the probe, which sends Print into its dialog
                // fallback.
                return printTicket;
            }
        }
    }
}
