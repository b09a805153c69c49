/*
 * Client wrapper for printing and report retrieval that forwards each request to the injected
 * IWcfPrintService via the ModelServiceBase helpers. Most reports come in pairs: one overload
 * delivers the result to a callback through ExecuteAsync, and the other returns it from
 * ExecuteAsyncAndWaitForReturn. Calls tied to this workstation, namely the resept print queue and
 * the printer configuration save and load, pass the machine name from GetClientComputerName. That
 * name is resolved once and cached in a static field guarded by a static ReaderWriterLockSlim, so
 * all instances share one value.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using FM.Common;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Printing;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;

using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Client.Model
{
	public class PrintService : ModelServiceBase, IPrintService
	{
		private readonly IWcfPrintService printService;
		/// <summary>
		/// Filled lazily by GetClientComputerName and shared by every instance; null means not yet
		/// resolved, and nothing resets it once set.
		/// </summary>
		private static string clientComputerName;

		/// <summary>
		/// With NoRecursion, a thread that already holds this lock and re-enters
		/// GetClientComputerName gets a LockRecursionException instead of a nested lock.
		/// </summary>
		private static readonly ReaderWriterLockSlim rwl = new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion);

		public PrintService(IWcfPrintService printService)
		{
			this.printService = printService;
		}

		public void GetReseptPrintQueue(Guid patientId, Guid doctorUserId, FaxReseptHeaderInfo faxReseptHeaderInfo, string wardName, Action<IResult<ReseptPrintQueue>> callback)
		{
			// GetClientComputerName is called inside the lambda, so the name is resolved when the
			// delegate runs rather than when this method is entered.
			ExecuteAsync(() => printService.GetReseptPrintQueue(GetClientComputerName(), patientId, doctorUserId, faxReseptHeaderInfo, wardName), callback, true);
		}
		public void ConfirmReseptPrinted(IList<VibItem> vibItems, Action<IResult> callback)
		{
			ExecuteAsyncAction(() => printService.ConfirmReseptPrinted(vibItems), callback);
		}

		public void GetVibReport(Guid patientId, Guid? doctorUserId, string wardName, Institution institution, DateTime? admissionDate, Action<IResult<MedicationCard>> callback)
		{
			ExecuteAsync(() => printService.GetVibReport(patientId, doctorUserId, wardName, institution, admissionDate), callback, true);
		}

		public void GetLibReport(Guid patientId, Guid? doctorUserId, string wardName, Institution institution, DateTime? admissionDate, Action<IResult<MedicationCard>> callback)
		{
			ExecuteAsync(() => printService.GetLibReport(patientId, doctorUserId, wardName, institution, admissionDate), callback, true);
		}

		public MedicationCard GetVibReport(Guid patientId, Guid? doctorUserId, string wardName, Institution institution, DateTime? admissionDate)
		{
			return ExecuteAsyncAndWaitForReturn(() => printService.GetVibReport(patientId, doctorUserId, wardName, institution, admissionDate));
		}

		public MedicationCard GetLibReport(Guid patientId, Guid? doctorUserId, string wardName, Institution institution, DateTime? admissionDate)
		{
			return ExecuteAsyncAndWaitForReturn(() => printService.GetLibReport(patientId, doctorUserId, wardName, institution, admissionDate));
		}

		public void GetLibPloForm(Guid patientId, string wardName, string organizationName, string districtOrganizationName, string sone, string delsone, Action<IResult<PloLibForm>> callback)
		{
			ExecuteAsync(() => printService.GetLibOnPloForm(patientId, wardName, organizationName, districtOrganizationName, sone, delsone), callback, true);
		}

		public PloLibForm GetLibPloForm(Guid patientId, string wardName, string organizationName, string districtOrganizationName, string sone, string delsone)
		{
			return ExecuteAsyncAndWaitForReturn(() =>
				printService.GetLibOnPloForm(patientId, wardName, organizationName, districtOrganizationName, sone, delsone));
		}

		public void GetDosettForm(Guid patientId, string wardName, DosettPrintQueryFilter printFilter, string organizationName, Action<IResult<DosettForm>> callback)
		{
			ExecuteAsync(() => printService.GetDosettForm(patientId, wardName, printFilter, organizationName), callback, true);
		}

		public DosettForm GetDosettForm(Guid patientId, string wardName, DosettPrintQueryFilter printFilter, string organizationName)
		{
			return ExecuteAsyncAndWaitForReturn(() => printService.GetDosettForm(patientId, wardName, printFilter, organizationName));
		}

		public void GetMiniDosettForm(Guid patientId, string wardName, DosettPrintQueryFilter printFilter, Boolean normalSizePrinting, string organizationName, Action<IResult<MiniDosettForm>, Boolean> callback)
		{
			// normalSizePrinting is not sent to the server; the lambda captures it and adds it as
			// the second callback argument, adapting the one-argument result delivery to the
			// caller's two-argument Action.
			ExecuteAsync(() => printService.GetMiniDosettForm(patientId, wardName, printFilter, organizationName), (IResult<MiniDosettForm> res) => callback(res, normalSizePrinting), true);
		}

		public MiniDosettForm GetMiniDosettForm(Guid patientId, string wardName, DosettPrintQueryFilter printFilter, string organizationName)
		{
			return ExecuteAsyncAndWaitForReturn(() => printService.GetMiniDosettForm(patientId, wardName, printFilter, organizationName));
		}

		public void GetM251Report(Guid patientId, Guid doctorUserId, string wardName, Guid? documentId, Action<IResult<M25MedicationCard>> callback)
		{
			// Maps onto the server's GetMultidoseLibReport operation, with documentId passed
			// through unchanged, null included.
			ExecuteAsync(() => printService.GetMultidoseLibReport(patientId, doctorUserId, wardName, documentId), callback, true);
		}

		public void GetLibOnKurveReport(Guid patientId, string wardName, DateTime? admissionDate, bool emptyPrint, ReportType? kurveToPrint, Action<IResult<IList<LibOnKurve>>> callback, Guid? institutionId)
		{
			ExecuteAsync(() => printService.GetLibReportOnKurveForm(patientId, wardName, admissionDate, emptyPrint, kurveToPrint, institutionId), callback, true);
		}

		public UnsignedAkEntryForm GetUnsignedAkEntries(Guid doctorUserId, string institutionName, string institutionCity, string sone, string delsone, string distrikt,
			DateTime? controlDateStart, DateTime? controlDateEnd, List<Guid> patientIds)
		{
			return ExecuteAsyncAndWaitForReturn(() => printService.GetUnsignedAkEntries(doctorUserId, institutionName, institutionCity, sone, delsone, distrikt,
				controlDateStart, controlDateEnd, patientIds));
		}

		public void PrintAkJournal(Guid? historyGroupId, Guid? responsibleDoctorId, DateTime? startDate, DateTime? endDate, bool currentOnly, Guid? patientId, string sone, string delsone, string distrikt, Action<IResult<AkJournalPrintoutData>> callback)
		{
			// Arguments are reordered for the server call: responsibleDoctorId moves from second
			// to fourth position, after startDate and endDate, so keep both orders in step when
			// changing either signature.
			ExecuteAsync(() =>
				printService.GetAkJournalPrintoutData(historyGroupId, startDate, endDate, responsibleDoctorId, currentOnly, patientId, sone, delsone, distrikt), callback, true);
		}

		public AkJournalPrintoutData PrintAkJournal(Guid? historyGroupId, Guid? responsibleDoctorId, DateTime? startDate, DateTime? endDate, bool currentOnly, Guid? patientId, string sone, string delsone, string distrikt)
		{
			// Same reordering as the callback overload; the explicit type argument fixes the type
			// ExecuteAsyncAndWaitForReturn returns.
			return ExecuteAsyncAndWaitForReturn<AkJournalPrintoutData>(() =>
				printService.GetAkJournalPrintoutData(historyGroupId, startDate, endDate, responsibleDoctorId, currentOnly, patientId, sone, delsone, distrikt));
		}

		public MedicationCard GetPrescriptionCopyReportForPrescriptionsSentToday(Guid patientId, Guid? doctorUserId, string wardName)
		{
			return ExecuteAsyncAndWaitForReturn(() => printService.GetPrescriptionCopyReportForPrescriptionsSentToday(patientId, doctorUserId, wardName));
		}

        public VibStatus GetVibStatusReportAtTimepoint(Guid patientId, Guid? doctorUserId, DateTime? startDate, DateTime endDate, string wardName)
        {
            return ExecuteAsyncAndWaitForReturn(() => printService.GetVibStatusReportAtPointInTime(patientId, doctorUserId, startDate, endDate, wardName));
        }

		public void SavePrinterConfiguration(IList<PrinterConfigurationItem> printerConfigurationItems)
		{
			// Saved under this workstation's name, the same value LoadPrinterConfiguration sends,
			// so a save and a later load from one machine use matching names.
			ExecuteAsyncAndWaitForReturn(() => printService.SavePrinterConfiguration(GetClientComputerName(), printerConfigurationItems));
		}

		public InteractionReport GetInteractionReport(Guid patientId, IList<InteractionMedication> medications)
		{
			return ExecuteAsyncAndWaitForReturn(() => printService.GetInteractionReport(patientId, medications));
		}

		public void LogPrintout(Char printoutType, Guid userId, Guid patientId, string printedData)
		{
			ExecuteAsyncAndWaitForReturn(() => printService.LogPrintout(printoutType, userId, patientId, printedData));
		}

		public String GetPrintoutLogData(Guid printoutLogId)
		{
			return ExecuteAsyncAndWaitForReturn(() => printService.GetPrintoutLogData(printoutLogId));
		}

		public void LoadPrinterConfiguration(Action<IResult<IList<PrinterConfigurationItem>>> callback)
		{
			ExecuteAsync(() => printService.LoadPrinterConfiguration(GetClientComputerName()), callback, true);
		}

		public IList<PrinterConfigurationItem> LoadPrinterConfiguration()
		{
			return ExecuteAsyncAndWaitForReturn(() => printService.LoadPrinterConfiguration(GetClientComputerName()));
		}

		/// <summary>
		/// Lazy initialisation under an upgradeable read lock, which only one thread can hold at a
		/// time, so two first callers cannot both resolve the name. Because every call takes that
		/// lock, callers are serialised even after the name is cached. The write lock is entered
		/// only while the field is still null, which is on the first call unless that call failed.
		/// </summary>
		private static string GetClientComputerName()
		{
			rwl.EnterUpgradeableReadLock();
			try
			{
				if (clientComputerName == null)
				{
					rwl.EnterWriteLock();
					try
					{
						try
						{
							// The host name is uppercased using the current culture; for example,
							// a host named ws01 is stored as WS01. If Dns.GetHostName throws
							// SocketException, Environment.MachineName is used instead, also
							// uppercased.
							clientComputerName = Dns.GetHostName().ToUpper();
						}
						catch (SocketException)
						{
							clientComputerName = Environment.MachineName.ToUpper();
						}
					}
					finally
					{
						// Released in its own finally, so the write lock is freed even if the
						// lookup throws something other than SocketException, before the outer
						// finally drops the upgradeable lock.
						rwl.ExitWriteLock();
					}
				}
			}
			finally
			{
				rwl.ExitUpgradeableReadLock();
			}

			// The field is written only under the write lock and never cleared, so reading it
			// after the lock is released returns the cached name.
			return clientComputerName;
		}
	}
}
