/*
 * Serves print data to clients and builds each kind of printout from a patient's prescription
 * items, confirmations and messages, using the injected repositories and report generators. The
 * prescription print queue is the most involved path. It reads the signing queue, may narrow it by
 * the user's ATC privilege and picks a report type per item from the printer setup. It then files
 * each item into generators grouped by organisation and by a composite report id, and finally
 * collects and sorts all their reports. Those generators live in an instance dictionary that each
 * queue request clears and rebuilds, so they are shared state between the queue methods. The other
 * public methods load data, filter it and hand it to a single generator or repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Printing;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.AppServer.ReseptReport;
using FM.Core.Businesslogic.StateMachine;
using FM.Core.Repositories;
using FM.Common.DataModel.Stds;
using CV = FM.Common.DataModel.Stds.CV;
using DataModel = FM.Common.DataModel;

namespace FM.Core.AppServer
{
    public class WcfPrintService : IWcfPrintService
    {
        private readonly IWcfPatientService patientService;
        private readonly IVibItemRepository vibItemRepository;
        private readonly IVibItemViewerProvider vibItemViewerProvider;
        private readonly IReseptReportGeneratorProvider reportGeneratorProvider;
        private readonly IPrinterConfigurationRepository printerConfigurationRepository;
        private readonly IStateMachineProvider stateMachineProvider;
        private readonly IMedicationCardReportGenerator medicationCardReportGenerator;
        private readonly IVibStatusReportGenerator vibStatusReportGenerator;
        private readonly IWcfWarningService warningService;
        private readonly IInteractionReportGenerator interactionReportGenerator;
        private readonly IPrintLogRepository printLogRepository;
        private readonly IM25MessagesRepository m25MessagesRepository;
        private readonly IMultidoseLibReportGenerator multidoseLibReportGenerator;
        private readonly IPloFormGenerator ploFormGenerator;
        private readonly ILibOnKurveFormReportGenerator libOnKurveFormReportGenerator;
        private readonly IAkReportGenerator akReportGenerator;
        private readonly IAkJournalReportGenerator akJournalReportGenerator;
        private readonly IClock clock;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly IUserInformation userInformation;
        private readonly IServerConfiguration serverConfiguration;
        private readonly ICheckPrescriptionApproveConditions checkPrescriptionApproveConditions;
        private readonly ICodingSystems codingSystems;
        /// <summary>
        /// Bucket key for items with no organisation name, because a dictionary key cannot be null.
        /// </summary>
        private const string NoWardKey = "noWardKey";

        /// <summary>
        /// Two levels: organisation or ward name, then report id from GetReseptReportTypeId, then
        /// the generator that collects items of that kind. Filled by GetGenerators and read back in
        /// GetReseptPrintQueue.
        /// </summary>
        private Dictionary<string, Dictionary<string, IReseptReportGenerator>> Generators { get; set; }

        public WcfPrintService(IWcfPatientService patientService, IVibItemRepository vibItemRepository, IVibItemViewerProvider vibItemViewerProvider, IReseptReportGeneratorProvider reportGeneratorProvider, IPrinterConfigurationRepository printerConfigurationRepository, IStateMachineProvider stateMachineProvider, IMedicationCardReportGenerator medicationCardReportGenerator, IVibStatusReportGenerator vibStatusReportGenerator, IWcfWarningService warningService, IInteractionReportGenerator interactionReportGenerator, IPrintLogRepository printLogRepository, ILibOnKurveFormReportGenerator libOnKurveFormReportGenerator, IClock clock, IM25MessagesRepository m25MessagesRepository, IMultidoseLibReportGenerator multidoseLibReportGenerator, IPloFormGenerator ploFormGenerator, IAkReportGenerator akReportGenerator, IAkJournalReportGenerator akJournalReportGenerator, ICheckUserPrivilege checkUserPrivilege, IUserInformation userInformation, IServerConfiguration serverConfiguration, ICheckPrescriptionApproveConditions checkPrescriptionApproveConditions, ICodingSystems codingSystems)
        {

            this.patientService = patientService;
            this.medicationCardReportGenerator = medicationCardReportGenerator;
            this.vibStatusReportGenerator = vibStatusReportGenerator;
            this.warningService = warningService;
            this.interactionReportGenerator = interactionReportGenerator;
            this.printLogRepository = printLogRepository;
            this.libOnKurveFormReportGenerator = libOnKurveFormReportGenerator;
            this.clock = clock;
            this.m25MessagesRepository = m25MessagesRepository;
            this.multidoseLibReportGenerator = multidoseLibReportGenerator;
            this.ploFormGenerator = ploFormGenerator;
            this.vibItemRepository = vibItemRepository;
            this.vibItemViewerProvider = vibItemViewerProvider;
            this.reportGeneratorProvider = reportGeneratorProvider;
            this.printerConfigurationRepository = printerConfigurationRepository;
            this.stateMachineProvider = stateMachineProvider;
            this.akReportGenerator = akReportGenerator;
            this.akJournalReportGenerator = akJournalReportGenerator;
            this.checkUserPrivilege = checkUserPrivilege;
            this.userInformation = userInformation;
            this.serverConfiguration = serverConfiguration;
            this.checkPrescriptionApproveConditions = checkPrescriptionApproveConditions;
            this.codingSystems = codingSystems;

            // Starts empty. The print queue method clears it at the start of each call, so it only
            // holds generators for the request in progress.
            Generators = new Dictionary<string, Dictionary<string, IReseptReportGenerator>>();
        }



        /// <summary>
        /// Builds the prescription print queue for one patient and doctor. Generator buckets are
        /// reset, the entries may be filtered, and each printable entry is added to one or two
        /// generators. All generated reports are then returned in sort order.
        /// </summary>
        public ReseptPrintQueue GetReseptPrintQueue(string clientComputerName, Guid patientId, Guid doctorUserId, FaxReseptHeaderInfo faxReseptHeaderInfo, string wardName)
        {
            IList<SigningQueueEntry> signingQueueEntries;
            try
            {
                signingQueueEntries = patientService.GetSigningQueueEntriesForPrinting(patientId, doctorUserId).Entries;

                // Generators is an instance field, so it is emptied here to keep reports from an
                // earlier call out of this call's queue.
                this.Generators.Clear();
                if (string.IsNullOrWhiteSpace(wardName))
                {
                    // When no ward is given, the NoWardKey bucket starts empty. Entries whose
                    // organisation is set are still filed under their own names in GetGenerators.
                    this.Generators[NoWardKey] = new Dictionary<string, IReseptReportGenerator>();
                }
                else
                {
                    // Only ward names taken from the entries' responsible organisations are reset
                    // here. Entries without one are filed later under the organisation name or
                    // NoWardKey, and those keys start empty because of the clearing above.
                    foreach (var ward in signingQueueEntries.Where(x => !string.IsNullOrEmpty(x.M1VibItem?.PrescriptionProperties?.ResponsibleOrganisation?.OrganisationName)).Select(x => x.M1VibItem.PrescriptionProperties.ResponsibleOrganisation.OrganisationName).Distinct())
                    {
                        this.Generators[ward] = new Dictionary<string, IReseptReportGenerator>();
                    }
                }

            }
            catch (System.ServiceModel.FaultException)
            {
                throw;
            }
            catch (Exception exception)
            {
                throw new System.ServiceModel.FaultException(string.Format("Error loading signing queue entries.\n{0}", exception.Message));
            }

            PatientItem patientItem = null;
            IList<PrinterConfigurationItem> printerConfiguration = null;

            // Printer setup and privilege filtering only matter when there are entries. With an
            // empty queue printerConfiguration stays null and the loop below adds nothing, so an
            // empty queue is returned.
            if (signingQueueEntries.Any())
            {
                // Users with limited ATC sign/send rights keep only entries whose ATC group passes
                // for this patient and whose owner role they may act for. If no entry passes, the
                // unfiltered list is kept.
                if (this.checkUserPrivilege.HasLimitedAtcSignSend(this.userInformation.User))
                {
                    var patient = patientService.GetPatientBasicInfo(patientId);

                    var signingQueueToSend = signingQueueEntries
                        .Where(x => this.checkPrescriptionApproveConditions.CheckAtcGroupForPatient(x.M1VibItem, patient) && checkUserPrivilege.UserCanProceedFromOwner(this.userInformation.User, x.M1VibItem.PrescriptionOwnerUserRole, true))
                        .ToList();

                    if (signingQueueToSend.Any())
                    {
                        signingQueueEntries = signingQueueToSend;
                    }
                }

                printerConfiguration = LoadPrinterConfiguration(clientComputerName);
            }

            List<FM.Common.ClientServerApi.Printing.ReseptReport> all = new List<FM.Common.ClientServerApi.Printing.ReseptReport>();

            foreach (var signingQueueEntry in signingQueueEntries)
            {
                // Only items still waiting to be sent (M1Pending), failed ones (M1Failed) and
                // drafts are printed. Entries without an M1VibItem or in any other state are
                // skipped.
                if (signingQueueEntry.M1VibItem != null && 
                    (signingQueueEntry.M1VibItem.CurrentState == VibItemStates.M1Pending
                    || signingQueueEntry.M1VibItem.CurrentState == VibItemStates.M1Failed
                    || signingQueueEntry.M1VibItem.CurrentState == VibItemStates.Draft))
                {
                    // The patient is loaded lazily, once, and only if at least one entry
                    // qualifies.
                    if (patientItem == null)
                    {
                        patientItem = GetPatientItem(patientId);
                    }

                    var item = signingQueueEntry.M1VibItem;
                    // A null ResponsibleOrganisation falls back to the ward passed in. A null name
                    // from either source ends up under NoWardKey in GetGenerators.
                    var organisationName = item.PrescriptionProperties.ResponsibleOrganisation != null ? item.PrescriptionProperties.ResponsibleOrganisation.OrganisationName : wardName;
                    var viewer = vibItemViewerProvider.GetViewer(item);
                    var reportType = GetReseptReportType(item, printerConfiguration);
                    var prescriptionGroup = viewer.PrescriptionGroup;
                    ReseptReportType reportTypeToUse = reportType;
                    var reimbursementBasis = viewer.ReimbursementBasis;
                    var patientItemToUse = patientItem;
                    var prescriptionType = viewer.PrescriptionType;
                    var headerInfo = faxReseptHeaderInfo;
                    var prescriptionGroup1 = prescriptionGroup;
                    var wardName1 = organisationName;
                    // Items where IsLegemiddelblanding is set carry their own id into the report
                    // id, so each gets a generator of its own. Other items with the same type,
                    // basis and group share one.
                    Guid? preparationId = viewer.IsLegemiddelblanding ? viewer.VibItem.Id : (Guid?)null;
                    // GetGenerators can return two generators for one item, for example an Slv
                    // report and a blue report, and the viewer is added to both.
                    foreach (var generator in GetGenerators(reportTypeToUse, reimbursementBasis, patientItemToUse, prescriptionType, headerInfo, prescriptionGroup1, wardName1, preparationId))
                    {
                        generator.AddItem(viewer);
                    }
                }
            }

            // Reports are collected from every organisation bucket. Their order from the
            // dictionary does not matter, because the list is sorted next.
            foreach (KeyValuePair<string, Dictionary<string, IReseptReportGenerator>> wardGenerator in Generators)
            {
                foreach (var reportGenerator in wardGenerator.Value)
                {
                    all.AddRange(reportGenerator.Value.Reports);

                }
            }

            // Comparison orders by descending sort value, so white reports come first, then blue
            // ones, then everything else.
            all.Sort(Comparison);

            var queue = new ReseptPrintQueue { ReseptReports = all };

            return queue;
        }

        /// <summary>
        /// Arguments are swapped on purpose so that a higher sort value sorts earlier. For example,
        /// a white report (2) compared with a blue one (1) yields -1, and the white report goes
        /// first.
        /// </summary>
        private static int Comparison(FM.Common.ClientServerApi.Printing.ReseptReport reseptReport1, FM.Common.ClientServerApi.Printing.ReseptReport reseptReport2)
        {
            return GetSortOrderForReport(reseptReport2).CompareTo(GetSortOrderForReport(reseptReport1));
        }

        /// <summary>
        /// Plain and pre-printed variants of a colour get the same value. Any report class not
        /// listed, such as another kind of prescription, stays at 0.
        /// </summary>
        private static int GetSortOrderForReport(FM.Common.ClientServerApi.Printing.ReseptReport report)
        {
            var sortValue = 0;

            if (report is BlaReseptPlainReport || report is BlaReseptPrePrintedReport)
            {
                sortValue = 1;
            }
            else if (report is HvitReseptPlainReport || report is HvitReseptPrePrintedReport)
            {
                sortValue = 2;
            }

            return sortValue;
        }

        /// <summary>
        /// Moves each item to the printed state through its state machine. Items whose state
        /// machine does not allow it are silently left as they are. An empty list does nothing.
        /// </summary>
        public void ConfirmReseptPrinted(IList<VibItem> vibItems)
        {
            if (vibItems.Any())
            {
                foreach (var vibItem in vibItems)
                {
                    var sm = this.stateMachineProvider.GetStateMachineForItem(vibItem, false, false, false, false, false);
                    if (sm.CanSetToPrinted)
                    {
                        sm.SetToPrinted();
                    }
                }
            }
        }

        /// <summary>
        /// Builds the medication card from active items, future-stopped items and items pending
        /// recall, minus drafts. It differs from GetLibReport only in the false flag passed to the
        /// generator.
        /// </summary>
        public MedicationCard GetVibReport(Guid patientId, Guid? doctorUserId, string wardName, Institution institution, DateTime? admissionDate)
        {
            PatientItem patientItem = patientService.GetPatient(patientId); 

            var vibItems = vibItemRepository.LoadActiveAndFutureStoppedAndPendingRecallVibItemsForPatient(patientId).Where(x => x.CurrentState != VibItemStates.Draft);

            return medicationCardReportGenerator.Generate(patientItem, vibItems, doctorUserId, wardName, false, institution, admissionDate);
        }

        /// <summary>
        /// Same item set as GetVibReport. The true flag passed to the generator is the only
        /// difference.
        /// </summary>
        public MedicationCard GetLibReport(Guid patientId, Guid? doctorUserId, string wardName, Institution institution, DateTime? admissionDate)
        {
            PatientItem patientItem = patientService.GetPatient(patientId); 

            var vibItems = vibItemRepository.LoadActiveAndFutureStoppedAndPendingRecallVibItemsForPatient(patientId).Where(x => x.CurrentState != VibItemStates.Draft);

            return medicationCardReportGenerator.Generate(patientItem, vibItems, doctorUserId, wardName, true, institution, admissionDate);
        }

        /// <summary>
        /// Returns the chart-form reports, either blank forms or forms filled with current items
        /// and with the items as they were at the latest confirmation.
        /// </summary>
        public IList<LibOnKurve> GetLibReportOnKurveForm(Guid patientId, string wardName, DateTime? admissionDate, bool emptyPrint, ReportType? kurveToPrint, Guid? institutionId)
        {
            bool? confirmationMedicine = null;

            PatientItem patientItem = patientService.GetPatient(patientId);

            // Blank print sends empty item lists to the generator. When kurveToPrint is null every
            // generated form is kept; otherwise only those whose ReportType maps to that category
            // are kept.
            if (emptyPrint)
            {
                return libOnKurveFormReportGenerator
                    .Generate(patientItem, new List<VibItem>(), new List<VibItem>(), wardName, null, null, false, true, Guid.Empty)
                    .Where(r => !kurveToPrint.HasValue || (r.ReportType.ToReportCategory() == kurveToPrint))
                    .ToList();
            }

            // Items stopped but pending recall are left out, judged against the injected clock.
            var vibitems = vibItemRepository.LoadActiveAndFutureStoppedAndPendingRecallVibItemsForPatient(patientId).Where(x => !x.IsStoppedButPendingRecall(this.clock));
            var vibItemsAtConfirmTimePoint = new List<VibItem>();

            var confirmation = patientService.GetLatestVibConfirmation(patientId, admissionDate, institutionId);

            bool noConfirmation = false;
            Guid confirmedByUserId = Guid.Empty;

            // With no confirmation, confirmationMedicine stays null, noConfirmation stays false,
            // the confirming user stays Guid.Empty and the snapshot list stays empty.
            if (confirmation?.Latest != null)
            {
                
             var confirmationTimestamp = confirmation.Latest.ConfirmationTimestamp;
                confirmedByUserId = confirmation.Latest.ConfirmedByUserId;
                // CorrectMedicineAdministration gives false and the WithStopp variant gives true.
                // The two error types set noConfirmation instead. Any other type leaves
                // confirmationMedicine null.
                switch (confirmation.Latest.ConfirmationType)
                {
                    case VibConfirmation.VibConfirmationType.CorrectMedicineAdministration:
                        confirmationMedicine = false;
                        break;
                    case VibConfirmation.VibConfirmationType.CorrectMedicineAdministrationWithStopp:
                        confirmationMedicine = true;
                        break;
                    case VibConfirmation.VibConfirmationType.ErrorOrOmmissionMedicine:
                    case VibConfirmation.VibConfirmationType.ErrorOrOmmissionFluid:
                        noConfirmation = true;
                        break;
                }

                // A MinValue timestamp means there is no usable time, so no snapshot is loaded and
                // the generator gets the empty list.
                if (confirmationTimestamp != DateTime.MinValue)
                { 
                    vibItemsAtConfirmTimePoint = vibItemRepository.LoadVibAtPointInTime(patientId, confirmationTimestamp, true).ToList();
                }
            }

            return libOnKurveFormReportGenerator.Generate(patientItem, vibitems, vibItemsAtConfirmTimePoint, wardName, admissionDate, confirmationMedicine, noConfirmation, false, confirmedByUserId);
        }

        /// <summary>
        /// Uses current items that are in the VIB, are LIB items, are not vaccines and are not
        /// pending recall. Unlike the dosett forms, there is no date window.
        /// </summary>
        public DataModel.PloLibForm GetLibOnPloForm(Guid patientId, string wardName, string organizationName, string districtOrganizationName, string sone, string delsone)
        {
            PatientItem patientItem = patientService.GetPatient(patientId);

            var vibitems = vibItemRepository.LoadActiveAndFutureStoppedAndPendingRecallVibItemsForPatient(patientId).Where(x => x.InVib && x.IsLib && !x.IsVaccine && !x.IsStoppedButPendingRecall(this.clock));
            
            return ploFormGenerator.GenerateLibOnPloForm(patientItem, vibitems, wardName, organizationName, districtOrganizationName, sone, delsone);
        }

        /// <summary>
        /// Item selection is shared with GetMiniDosettForm through GetVibItemsByPrintFilter. The
        /// raw StartDate is passed on even when it is null, while selection itself defaults to
        /// today.
        /// </summary>
        public DataModel.DosettForm GetDosettForm(Guid patientId, string wardName, DosettPrintQueryFilter printFilter, string organizationName)
        {
            PatientItem patientItem = patientService.GetPatient(patientId);

            var vibitems = GetVibItemsByPrintFilter(patientId, printFilter);

            return ploFormGenerator.GenerateDosettForm(patientItem, vibitems, wardName, printFilter.StartDate, organizationName, printFilter.DistrictOrganizationName, printFilter.Sone, printFilter.Delsone);
        }
        public DataModel.MiniDosettForm GetMiniDosettForm(Guid patientId, string wardName, DosettPrintQueryFilter printFilter, string organizationName)
        {
            PatientItem patientItem = patientService.GetPatient(patientId);

            var vibitems = GetVibItemsByPrintFilter(patientId, printFilter);

            return ploFormGenerator.GenerateMiniDosettForm(patientItem, vibitems, wardName, printFilter.StartDate, organizationName, printFilter.DistrictOrganizationName, printFilter.Sone, printFilter.Delsone);
        }

        /// <summary>
        /// Picks LIB items, without vaccines, that overlap a seven-day window from the start date
        /// (default today) up to six days later. For example, a start on the 10th gives a stop on
        /// the 16th, both days included. The result is a deferred query, so the clock inside the
        /// lambdas is read when the caller enumerates it.
        /// </summary>
        private IEnumerable<VibItem> GetVibItemsByPrintFilter(Guid patientId, DosettPrintQueryFilter printFilter)
        {
            IEnumerable<VibItem> vibitems;
            var start = printFilter.StartDate ?? clock.Today;
            var stop = start.AddDays(6);

            if (printFilter.IncludeStopped)
            {
                // Items that may already be stopped are included when they start by the last
                // window day, or have no start, and stop on or after the first day. An item
                // stopping exactly on the start day is kept here but not in the branch below.
                var vibItemsStopped = vibItemRepository.LoadActiveAndFutureStoppedAndPendingRecallVibItemsForPatient(patientId).Where(x => x.IsLib && !x.IsVaccine && (x.TreatmentStartDate <= stop || x.TreatmentStartDate == null) && (x.TreatmentStop != null && x.TreatmentStop.StopDate >= start || x.TreatmentStop == null));
                // Adds items whose stop falls in the window, as long as that stop is not after
                // today, so stops already in effect are caught even if the first query no longer
                // returns them.
                var vibItemsStoppedHistorical = vibItemRepository.LoadLibItemsWithStopDateWithingDateRange(patientId, start, stop).Where(x => !x.IsVaccine && x.TreatmentStop.StopDate <= clock.Today);
                // Drops imported prescriptions that are not in the VIB. DistinctBy on Id removes
                // items that both queries returned as separate objects, which Union alone would
                // not merge.
                vibitems = vibItemsStopped.Union(vibItemsStoppedHistorical).Where(x => x.InVib || x.PrescriptionType != CodingSystems.PrescriptionType.ImportedPrescription).DistinctBy(x => x.Id);
            }
            else
            {
                // Without stopped items, only VIB items not pending recall remain, and the stop
                // date must be strictly after the start day.
                vibitems = vibItemRepository.LoadActiveAndFutureStoppedAndPendingRecallVibItemsForPatient(patientId).Where(x => x.InVib && x.IsLib && !x.IsVaccine && !x.IsStoppedButPendingRecall(this.clock) && (x.TreatmentStartDate <= stop || x.TreatmentStartDate == null) && (x.TreatmentStop != null && x.TreatmentStop.StopDate > start || x.TreatmentStop == null));
            }
            // Narrows either branch to items delivered in a dosett.
            if (printFilter.DosettsOnly)
                vibitems = vibitems.Where(x => x.PrescriptionProperties.DeliveryMode == DeliveryModes.Dosett);
            
            return vibitems;
        }

        /// <summary>
        /// The previous M25.1 message is looked up relative to the timestamp of the selected one,
        /// so both are passed on for comparison. A null documentId lets the repository choose the
        /// message.
        /// </summary>
        public M25MedicationCard GetMultidoseLibReport(Guid patientId, Guid doctorUserId, string wardName, Guid? documentId = null)
        {
            PatientItem patientItem = patientService.GetPatient(patientId);
            M25Item m251Item = m25MessagesRepository.GetM251(patientId, documentId);
            M25Item m251PreviousItem = m25MessagesRepository.GetPreviousM251(patientId, m251Item.Timestamp);

            return multidoseLibReportGenerator.Generate(patientItem, m251Item, m251PreviousItem, doctorUserId, wardName);
        }

        /// <summary>
        /// Uses items that are active or were sent today, without filtering by state, and passes no
        /// institution or admission date.
        /// </summary>
        public MedicationCard GetPrescriptionCopyReportForPrescriptionsSentToday(Guid patientId, Guid? doctorUserId, string wardName)
        {
            var patientItem = patientService.GetPatient(patientId);
            var vibItemsSendToday = vibItemRepository.LoadActiveAndSentTodayVibItemsForPatient(patientId);

            return medicationCardReportGenerator.Generate(patientItem, vibItemsSendToday, doctorUserId, wardName, false, null, null);
        }

        /// <summary>
        /// Builds a status report for a period or a point in time, together with the latest
        /// relevant confirmation in that span.
        /// </summary>
        public VibStatus GetVibStatusReportAtPointInTime(Guid patientId, Guid? doctorUserId, DateTime? startDate, DateTime endDate, string wardName)
        {
            PatientItem patientItem = patientService.GetPatient(patientId);

            // With a start date, the changes between start and end are loaded. Without one, an end
            // date of today loads the active items, and any other end date loads a snapshot at
            // that time.
            IEnumerable<VibItem> vibItems = startDate.HasValue ? vibItemRepository.LoadVibWithChangesInATimePeriod(patientId, startDate.Value, endDate, false, false) : endDate.Date == clock.Today.Date ? vibItemRepository.LoadActiveVibItemsForPatient(patientId, true) : vibItemRepository.LoadVibAtPointInTime(patientId, endDate, true);
            var confirmationsForPatient = this.patientService.LoadVibConfirmationsForPatient(patientId); 
            // Only the four administration-confirmation types count. The newest one within
            // [startDate, endDate], or up to endDate if there is no start, is chosen, and null is
            // passed when none match.
            var latestConfirmation = confirmationsForPatient.Where(confirmation => confirmation.ConfirmationType == VibConfirmation.VibConfirmationType.CorrectMedicineAdministration || confirmation.ConfirmationType == VibConfirmation.VibConfirmationType.CorrectMedicineAdministrationWithStopp || confirmation.ConfirmationType == VibConfirmation.VibConfirmationType.ErrorOrOmmissionMedicine || confirmation.ConfirmationType == VibConfirmation.VibConfirmationType.ErrorOrOmmissionFluid)
                .Where(confirmation => (!startDate.HasValue || confirmation.ConfirmationTimestamp >= startDate.Value) && confirmation.ConfirmationTimestamp <= endDate)
                .OrderByDescending(confirmation => confirmation.ConfirmationTimestamp).FirstOrDefault();

            return vibStatusReportGenerator.Generate(patientItem, doctorUserId, vibItems, latestConfirmation, startDate, endDate, wardName, false);
        }

        /// <summary>
        /// Used only by the print queue, so the patient is fetched just once per request when
        /// needed.
        /// </summary>
        private PatientItem GetPatientItem(Guid patientId)
        {
            return patientService.GetPatient(patientId);
        }

        /// <summary>
        /// Passes straight through to the AK report generator.
        /// </summary>
        public DataModel.UnsignedAkEntryForm GetUnsignedAkEntries(Guid doctorUserId, string institutionName, string institutionCity, string sone, string delsone, string distrikt, DateTime? controlDateStart, DateTime? controlDateEnd, List<Guid> patientIds)
        {
            return this.akReportGenerator.GenerateUnsignedReport(doctorUserId, institutionName, institutionCity, sone, delsone, distrikt, controlDateStart, controlDateEnd, patientIds);
        }

        /// <summary>
        /// Passes straight through to the AK journal generator.
        /// </summary>
        public AkJournalPrintoutData GetAkJournalPrintoutData(Guid? historyGroupId, DateTime? startDate, DateTime? endDate, Guid? responsibleDoctorId, bool currentOnly, Guid? patientId, string sone, string delsone, string distrikt)
        {
            return akJournalReportGenerator.GenerateAkJournal(historyGroupId, startDate, endDate, responsibleDoctorId,
                currentOnly, patientId, sone, delsone, distrikt);
        }

        /// <summary>
        /// Finds or creates the generators for one queue item and returns them in the order they
        /// should receive it. It expands combined report types into their parts and stores new
        /// generators in Generators under the organisation key and the composite id.
        /// </summary>
        private IEnumerable<IReseptReportGenerator> GetGenerators(ReseptReportType reportType, CodedValue reimbursementBasis, PatientItem patientItem, CodedString prescriptionType, FaxReseptHeaderInfo faxReseptHeaderInfo, CodedString prescriptionGroup, string organizationName, Guid? preparationId)
        {
            List<IReseptReportGenerator> generators = new List<IReseptReportGenerator>();

            List<ReseptReportType> reportTypes = new List<ReseptReportType>();
            
            // Combined types turn into two parts. The A-prefixed Slv types put Slv first, and the
            // plain Slv-blue types put blue first, so the same item reaches both reports in that
            // order. Any other type is used as is.
            if (reportType == ReseptReportType.ABluePlain)
            {
                reportTypes.Add(ReseptReportType.BluePlain);
            }
            else if (reportType == ReseptReportType.ABluePrePrinted)
            {
                reportTypes.Add(ReseptReportType.BluePrePrinted);
            }
            else if (reportType == ReseptReportType.SlvABluePlain)
            {
                reportTypes.Add(ReseptReportType.Slv);
                reportTypes.Add(ReseptReportType.BluePlain);
            }
            else if (reportType == ReseptReportType.SlvABluePrePrinted)
            {
                reportTypes.Add(ReseptReportType.Slv);
                reportTypes.Add(ReseptReportType.BluePrePrinted);
            }
            else if (reportType == ReseptReportType.SlvBluePlain)
            {
                reportTypes.Add(ReseptReportType.BluePlain);
                reportTypes.Add(ReseptReportType.Slv);
            }
            else if (reportType == ReseptReportType.SlvBluePrePrinted)
            {
                reportTypes.Add(ReseptReportType.BluePrePrinted);
                reportTypes.Add(ReseptReportType.Slv);
            }
            else
            {
                reportTypes.Add(reportType);
            }
            KeyValuePair<string, Dictionary<string, IReseptReportGenerator>> generator;
            
            // Threating organizationName as a key, which may be null, in that case using NoWardKey
            var organisationNameKey = organizationName ?? NoWardKey;

            // Creates the organisation bucket on demand. This covers names that were not
            // pre-created in GetReseptPrintQueue, such as the ward fallback or NoWardKey when a
            // ward was given.
            if (!Generators.ContainsKey(organisationNameKey))
            {
                Generators[organisationNameKey] = new Dictionary<string, IReseptReportGenerator>();
            }

            generator = Generators.First(x => x.Key == organisationNameKey);

            foreach (var repType in reportTypes)
            {
                IReseptReportGenerator reportGenerator;

                string id = GetReseptReportTypeId(repType, reimbursementBasis, prescriptionType, prescriptionGroup, preparationId);

                // A generator is reused when an earlier item in the same organisation produced the
                // same id. Only then do items share a report, for example two blue items with the
                // same basis and group.
                if (!Generators[generator.Key].TryGetValue(id, out reportGenerator))
                {
                    // The raw organizationName, which may be null, goes to the provider. Only the
                    // dictionary uses NoWardKey.
                    reportGenerator = reportGeneratorProvider.GetReportGenerator(repType, patientItem, faxReseptHeaderInfo, organizationName);
                    Generators[generator.Key].Add(id, reportGenerator);
                }

                generators.Add(reportGenerator);
            }

            return generators;
        }

        /// <summary>
        /// Decision order: Slv with a blue basis that is not a work injury gives the combined
        /// Slv-blue type, and this includes H-resept. Otherwise a blue basis that is neither
        /// H-resept nor a work injury gives blue, Slv alone gives Slv, and everything else gives
        /// white. For example, a work-injury basis without Slv prints white.
        /// </summary>
        private ReseptReportType GetReseptReportType(VibItem vibItem, IEnumerable<PrinterConfigurationItem> printerConfiguration)
        {
            ReseptReportType reportType;

            // Is vibItem for addicted patient (has Slv = StramienkortAnnenLivsfarlig)
            var hasSlvApplication = vibItemViewerProvider.GetViewer(vibItem).HasSlvApplication;

            // The basis comes from the medicine document if there is one, otherwise from the goods
            // document. It is null when neither carries one, and that means the prescription is
            // not blue.
            var reimbursementBasis = vibItem.Prescription.ReseptDokLegemiddel != null ? vibItem.Prescription.ReseptDokLegemiddel.RefHjemmel : vibItem.Prescription.ReseptDokHandelsvare?.RefHjemmel;

            var isBlueReceipt = reimbursementBasis != null;

            var isHResept = reimbursementBasis == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasisHResept;

            // The work-injury check compares code values (V), while the H-resept check compares
            // the coded values themselves.
            var isDueToWorkrelatedInjury = isBlueReceipt && reimbursementBasis.V == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasisYrkesskade.V;

            if (hasSlvApplication && isBlueReceipt && !isDueToWorkrelatedInjury)
            {
                reportType = IsPrintoutOnPlainPaper(printerConfiguration, PrintoutType.BlaResept, ReseptReportType.SlvBluePlain, ReseptReportType.SlvBluePrePrinted);
            }
            else if (isBlueReceipt && !isHResept && !isDueToWorkrelatedInjury)
            {
                reportType = IsPrintoutOnPlainPaper(printerConfiguration, PrintoutType.BlaResept, ReseptReportType.BluePlain, ReseptReportType.BluePrePrinted);
            }
            else if (hasSlvApplication)
            {
                reportType = ReseptReportType.Slv;
            }
            else
            {
                reportType = IsPrintoutOnPlainPaper(printerConfiguration, PrintoutType.HvitResept, ReseptReportType.WhitePlain, ReseptReportType.WhitePrePrinted);
            }

            return reportType;
        }

        /// <summary>
        /// Returns the pre-printed type only when the configuration has an entry for this printout
        /// type that is not marked plain paper. A null configuration or a missing entry gives the
        /// plain type.
        /// </summary>
        private static ReseptReportType IsPrintoutOnPlainPaper(IEnumerable<PrinterConfigurationItem> printerConfiguration, PrintoutType printoutType, ReseptReportType reportTypePlain, ReseptReportType reportTypePreprinted)
        {
            PrinterConfigurationItem item = null;

            if (printerConfiguration != null)
            {
                item = printerConfiguration.FirstOrDefault(x => x.PrintoutType == printoutType);
            }

            if (item != null && !item.IsPlainPaper)
            {
                return reportTypePreprinted;
            }

            return reportTypePlain;
        }

        /// <summary>
        /// Builds the key that decides which items share a generator: the type name plus optional
        /// suffixes for the basis, a fax prescription, the group code and a preparation id.
        /// </summary>
        private string GetReseptReportTypeId(ReseptReportType type, CodedValue reimbursementBasis, CodedString prescriptionType, CodedString prescriptionGroup, Guid? preparationId)
        {
            string id = type.ToString();

            if (reimbursementBasis != null)
            {
                // Any basis code starting with the Nib or Fib product-group prefix collapses to
                // that prefix, so those items share one report. Any other basis is appended whole
                // through its string form.
                if (reimbursementBasis.V.StartsWith(this.codingSystems.ProductGroup.Nib))
                {
                    id += $"-{this.codingSystems.ProductGroup.Nib}";
                }
                else if (reimbursementBasis.V.StartsWith(this.codingSystems.ProductGroup.Fib))
                {
                    id += $"-{this.codingSystems.ProductGroup.Fib}";
                }
                else
                {
                    id += $"-{reimbursementBasis}";
                }
            }

            // Only fax prescriptions add the type to the id. Other prescription types do not split
            // reports.
            if (prescriptionType == CodingSystems.PrescriptionType.FaxPrescription)
            {
                id += $"-{prescriptionType}";
            }

            if (prescriptionGroup != null) 
            {
                id += $"-{prescriptionGroup.V}";
            }

            if (preparationId.HasValue)
            {
                id += $"-{preparationId.Value}";
            }

            return id;
        }

        /// <summary>
        /// Also called by the print queue to choose plain or pre-printed report types for the
        /// client computer.
        /// </summary>
        public IList<PrinterConfigurationItem> LoadPrinterConfiguration(string clientComputerName)
        {
            return this.printerConfigurationRepository.LoadAll(clientComputerName);
        }


        public void SavePrinterConfiguration(string computerName, IList<PrinterConfigurationItem> printerConfigurationItems)
        {
            this.printerConfigurationRepository.Save(computerName, printerConfigurationItems);
        }

        /// <summary>
        /// Interactions are analysed for the medication list the caller passes in, not for the
        /// patient's stored items. Only the patient's details are loaded here.
        /// </summary>
        public InteractionReport GetInteractionReport(Guid patientId, IList<InteractionMedication> medications)
        {
            var patient = patientService.GetPatient(patientId);
            var interactionInformation = warningService.AnalyseInteractions(medications);

            return interactionReportGenerator.Generate(patient, medications, interactionInformation);
        }

        /// <summary>
        /// Stores the printed data in the print log keyed by printout type and patient.
        /// </summary>
        public void LogPrintout(char printoutType, Guid userId, Guid patientId, string printedData)
        {
            this.printLogRepository.LogPrintout(printoutType, patientId, printedData);
        }

        /// <summary>
        /// Returns the stored printout data for one log entry.
        /// </summary>
        public string GetPrintoutLogData(Guid printoutLogId)
        {
            return this.printLogRepository.GetPrintoutLogData(printoutLogId);
        }
    }
}
