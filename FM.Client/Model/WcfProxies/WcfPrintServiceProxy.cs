/*
 * Client-side proxy for the printing service. It implements IWcfPrintService, so it can stand
 * wherever that interface is expected. Each method builds a lambda that repeats the call with the
 * same arguments in the same order and passes it to the inherited Execute, which supplies the
 * service instance. Methods with a result return Execute's value unchanged, and void ones run for
 * effect only. Nothing is checked or changed here: null strings, null nullable values and lists go
 * through as given.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Printing;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
	public class WcfPrintServiceProxy : WcfServiceProxy<IWcfPrintService>, IWcfPrintService
	{
		/// <summary>
		/// The locator goes only to the base class.
		/// </summary>
		public WcfPrintServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator) { }
		public ReseptPrintQueue GetReseptPrintQueue(string clientComputerName, Guid patientId, Guid doctorUserId, FaxReseptHeaderInfo faxReseptHeaderInfo, string wardName)
		{
			// The computer name and ward name are both strings, so only their order in this lambda
			// keeps them from being swapped without a compile error.
			return Execute(x => x.GetReseptPrintQueue(clientComputerName, patientId, doctorUserId, faxReseptHeaderInfo, wardName));
		}

		public void ConfirmReseptPrinted(IList<VibItem> vibItems)
		{
			// The list reference goes into the lambda as is; this proxy neither copies nor
			// inspects it.
			Execute(x => x.ConfirmReseptPrinted(vibItems));
		}

		public MedicationCard GetVibReport(Guid patientId, Guid? doctorUserId, String wardName, Institution institution, DateTime? admissionDate)
		{
			// A null doctor id or admission date is forwarded as null, not replaced by a default.
			return Execute(x => x.GetVibReport(patientId, doctorUserId, wardName, institution, admissionDate));
		}

		public MedicationCard GetLibReport(Guid patientId, Guid? doctorUserId, String wardName, Institution institution, DateTime? admissionDate)
		{
			return Execute(x => x.GetLibReport(patientId, doctorUserId, wardName, institution, admissionDate));
		}

		public IList<LibOnKurve> GetLibReportOnKurveForm(Guid patientId, String wardName, DateTime? admissionTime, Boolean emptyPrint, ReportType? kurveToPrint, Guid? institutionId)
		{
			return Execute(x => x.GetLibReportOnKurveForm(patientId, wardName, admissionTime, emptyPrint, kurveToPrint, institutionId));
		}

		public PloLibForm GetLibOnPloForm(Guid patientId, String wardName, String organizationName, String disctrictOrganizationName, String sone, String delsone)
		{
			// Four strings sit side by side here, so the argument order in the lambda must follow
			// the signature exactly.
			return Execute(x => x.GetLibOnPloForm(patientId, wardName, organizationName, disctrictOrganizationName, sone, delsone));
		}

		public DosettForm GetDosettForm(Guid patientId, String wardName, DosettPrintQueryFilter printFilter, String organizationName)
		{
			return Execute(x => x.GetDosettForm(patientId, wardName, printFilter, organizationName));
		}

		public MiniDosettForm GetMiniDosettForm(Guid patientId, String wardName, DosettPrintQueryFilter printFilter, String organizationName)
		{
			// This takes the same arguments as GetDosettForm; only the service operation called
			// differs.
			return Execute(x => x.GetMiniDosettForm(patientId, wardName, printFilter, organizationName));
		}

		public MedicationCard GetPrescriptionCopyReportForPrescriptionsSentToday(Guid patientId, Guid? doctorUserId, string wardName)
		{
			return Execute(x => x.GetPrescriptionCopyReportForPrescriptionsSentToday(patientId, doctorUserId, wardName));
		}

		public VibStatus GetVibStatusReportAtPointInTime(Guid patientId, Guid? doctorUserId, DateTime? startDate, DateTime endDate, string wardName)
		{
			// startDate may be null while endDate is required. Both are forwarded without a range
			// check, so a start after the end reaches the service unchanged.
			return Execute(x => x.GetVibStatusReportAtPointInTime(patientId, doctorUserId, startDate, endDate, wardName));
		}

		public IList<PrinterConfigurationItem> LoadPrinterConfiguration(String clientComputerName)
		{
			return Execute(x => x.LoadPrinterConfiguration(clientComputerName));
		}

		public void SavePrinterConfiguration(String computerName, IList<PrinterConfigurationItem> printerConfigurationItems)
		{
			Execute(x => x.SavePrinterConfiguration(computerName, printerConfigurationItems));
		}

		public InteractionReport GetInteractionReport(Guid patientId, IList<InteractionMedication> medications)
		{
			return Execute(x => x.GetInteractionReport(patientId, medications));
		}

		/// <summary>
		/// The printout type is a single char, passed on without being checked against any set of
		/// values.
		/// </summary>
		public void LogPrintout(char printoutType, Guid userId, Guid patientId, string printedData)
		{
			Execute(x => x.LogPrintout(printoutType, userId, patientId, printedData));
		}

		public String GetPrintoutLogData(Guid printoutLogId)
		{
			return Execute(x => x.GetPrintoutLogData(printoutLogId));
		}

		public M25MedicationCard GetMultidoseLibReport(Guid patientId, Guid doctorUserId, String wardName, Guid? documentId = null)
		{
			// Callers that omit documentId through this class forward null. Through an
			// IWcfPrintService-typed reference, the interface's own default applies instead, if it
			// declares one, because C# takes optional values from the compile-time type.
			return Execute(x=>x.GetMultidoseLibReport(patientId, doctorUserId, wardName, documentId));
		}

		public UnsignedAkEntryForm GetUnsignedAkEntries(Guid doctorUserId, String institutionName, String institutionCity, String sone, String delsone, String distrikt, DateTime? controlDateStart, DateTime? controlDateEnd, List<Guid> patientIds)
		{
			return Execute(x => x.GetUnsignedAkEntries(doctorUserId, institutionName, institutionCity, sone, delsone, distrikt, controlDateStart, controlDateEnd, patientIds));
		}

		public AkJournalPrintoutData GetAkJournalPrintoutData(Guid? historyGroupId, DateTime? startDate, DateTime? endDate, Guid? responsibleDoctorId, Boolean currentOnly, Guid? patientId, String sone, String delsone, String distrikt)
		{
			// currentOnly is the only one of the nine arguments that cannot be null; all nine go
			// through in declared order.
			return Execute(x => x.GetAkJournalPrintoutData(historyGroupId, startDate, endDate, responsibleDoctorId, currentOnly, patientId, sone, delsone, distrikt));
		}
	}
}
