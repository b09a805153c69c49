/*
 * Declares the data behind patient printouts: prescription print queues, VIB and LIB reports, PLO,
 * dosett and mini dosett forms, M251 and LibOnKurve reports, AK journal data and interaction
 * reports. It also covers printer configuration and a printout log. Many reports have a callback
 * form and a synchronous form. Most such pairs take the same arguments and differ only in how the
 * result arrives.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Printing;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;

namespace FM.Client.Model
{
    public interface IPrintService
    {
        /// <summary>
        /// The callback receives the print queue; ConfirmReseptPrinted below takes a list of
        /// VibItem and reports through its own callback.
        /// </summary>
        void GetReseptPrintQueue(Guid patientId, Guid doctorUserId, FaxReseptHeaderInfo faxReseptHeaderInfo, string wardName, Action<IResult<ReseptPrintQueue>> callback);
        void ConfirmReseptPrinted(IList<VibItem> vibItems, Action<IResult> callback);
        void GetVibReport(Guid patientId, Guid? doctorUserId, string wardName, Institution institution, DateTime? admissionDate, Action<IResult<MedicationCard>> callback);
        void GetLibReport(Guid patientId, Guid? doctorUserId, string wardName, Institution institution, DateTime? admissionDate, Action<IResult<MedicationCard>> callback);
        MedicationCard GetVibReport(Guid patientId, Guid? doctorUserId, string wardName, Institution institution, DateTime? admissionDate);
        MedicationCard GetLibReport(Guid patientId, Guid? doctorUserId, string wardName, Institution institution, DateTime? admissionDate);
        void GetLibPloForm(Guid patientId, string wardName, string organizationName, string districtOrganizationName, string sone, string delsone, Action<IResult<PloLibForm>> callback);
        PloLibForm GetLibPloForm(Guid patientId, string wardName, string organizationName, string districtOrganizationName, string sone, string delsone);
        void GetDosettForm(Guid patientId, string wardName, DosettPrintQueryFilter printFilter, string organizationName, Action<IResult<DosettForm>> callback);
        DosettForm GetDosettForm(Guid patientId, string wardName, DosettPrintQueryFilter printFilter, string organizationName);
        /// <summary>
        /// Unlike the synchronous overload below, this form takes normalSizePrinting and hands the
        /// callback a bool beside the result.
        /// </summary>
        void GetMiniDosettForm(Guid patientId, string wardName, DosettPrintQueryFilter printFilter, bool normalSizePrinting, string organizationName, Action<IResult<MiniDosettForm>, bool> callback);
        MiniDosettForm GetMiniDosettForm(Guid patientId, string wardName, DosettPrintQueryFilter printFilter, string organizationName);
        void GetM251Report(Guid patientId, Guid doctorUserId, string wardName, Guid? documentId, Action<IResult<M25MedicationCard>> callback);
        /// <summary>
        /// Has no synchronous form; the callback receives a list of LibOnKurve, and the nullable
        /// institutionId follows the callback in the parameter order.
        /// </summary>
        void GetLibOnKurveReport(Guid patientId, string wardName, DateTime? admissionDate, bool emptyPrint, ReportType? kurveToPrint, Action<IResult<IList<LibOnKurve>>> callback, Guid? institutionId);
        MedicationCard GetPrescriptionCopyReportForPrescriptionsSentToday(Guid patientId, Guid? doctorUserId, string wardName);
        /// <summary>
        /// Synchronous only; startDate is nullable while endDate is required.
        /// </summary>
        VibStatus GetVibStatusReportAtTimepoint(Guid patientId, Guid? doctorUserId, DateTime? startDate, DateTime endDate, string wardName);
        /// <summary>
        /// Patient ids come as a List of Guid, and both control dates are nullable.
        /// </summary>
        UnsignedAkEntryForm GetUnsignedAkEntries(Guid doctorUserId, string institutionName, string institutionCity, string sone, string delsone, string distrikt,
            DateTime? controlDateStart, DateTime? controlDateEnd, List<Guid> patientIds);

        void LoadPrinterConfiguration(Action<IResult<IList<PrinterConfigurationItem>>> callback);
        IList<PrinterConfigurationItem> LoadPrinterConfiguration();
        void SavePrinterConfiguration(IList<PrinterConfigurationItem> printerConfigurationItems);

        InteractionReport GetInteractionReport(Guid patientId, IList<InteractionMedication> medications);
        /// <summary>
        /// printoutType is a single char, and GetPrintoutLogData below reads logged data back by
        /// printout log id.
        /// </summary>
        void LogPrintout(char printoutType, Guid userId, Guid patientId, string printedData);
        string GetPrintoutLogData(Guid printoutLogId);
        /// <summary>
        /// The callback form and the synchronous form of PrintAkJournal take identical filters:
        /// every id and date is nullable, currentOnly is a plain bool, and the area strings are
        /// passed as given.
        /// </summary>
        void PrintAkJournal(Guid? historyGroupId, Guid? responsibleDoctorId, DateTime? startDate, DateTime? endDate, bool currentOnly,
            Guid? patientId, string sone, string delsone, string distrikt, Action<IResult<AkJournalPrintoutData>> callback);
        AkJournalPrintoutData PrintAkJournal(Guid? historyGroupId, Guid? responsibleDoctorId, DateTime? startDate, DateTime? endDate, bool currentOnly,
            Guid? patientId, string sone, string delsone, string distrikt);
    }
}
