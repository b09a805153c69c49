/*
 * Prints copies of the prescriptions sent today for a patient. The public method takes the ward
 * name from the responsible organisation's GetAvdeling result, asks IPrintService for the report,
 * and picks the first printer configuration whose PrintoutType is MedicationCard, or null if none
 * matches. Print then obtains an R08PrescriptionCopyViewModel from the report presenter, sets the
 * report on it, and prints it with that configuration.
 */
using System;
using System.Linq;
using FM.Client.Framework;
using FM.Client.ViewModel;
using VALMEBEX.Client.ViewModel;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Client.Model.Printing
{
	public class PrintPrescriptionCopies : IPrintPrescriptionCopies
	{
		private readonly IPrintService printService;
		private readonly IReportPresenter reportPresenter;

		public PrintPrescriptionCopies(IPrintService printService, IReportPresenter reportPresenter)
		{
			this.printService = printService;
			this.reportPresenter = reportPresenter;
		}

		public void PrintPrescriptionCopyReportForPrescriptionsSentToday(Guid patientId, Guid? doctorUserId, Organisation responsibleWard)
		{
			// A null responsibleWard gives a null ward name, which is passed to the service as is.
			var wardName = responsibleWard?.GetAvdeling().OrganisationName;
			var report = printService.GetPrescriptionCopyReportForPrescriptionsSentToday(patientId, doctorUserId, wardName);
			
			var printerConfigurationItem = printService.LoadPrinterConfiguration().FirstOrDefault(item => item.PrintoutType == PrintoutType.MedicationCard);
			Print(report, printerConfigurationItem);
		}

		private void Print(Common.ClientServerApi.Printing.MedicationCard report, PrinterConfigurationItem printerConfig)
		{
			ViewAndViewModel<R08PrescriptionCopyViewModel> viewandPresentationModel = reportPresenter.GetReport<R08PrescriptionCopyViewModel>();

			viewandPresentationModel.ViewModel.Report = report;
			reportPresenter.Print(viewandPresentationModel, printerConfig, false);
		}
	}
}
