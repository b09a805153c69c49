using System.Windows;
using FM.Common.ClientServerApi.Printing;

namespace FM.Client.ViewModel
{
	/// <summary>
	/// Print model for a blue prescription (R01 on plain A4 paper, R02 on the pre-printed form); Items
	/// holds the one report set through Report.
	/// </summary>
	public abstract class BluePrescriptionReportViewModelBase<TViewModel, TReport> : ReportViewModelBase<TViewModel, TReport>
		where TViewModel : BluePrescriptionReportViewModelBase<TViewModel, TReport>
		where TReport : ReseptReport
	{
		private readonly Visibility missingFaxHeaderVisibility;

		private Visibility faxheadervisible;

		/// <param name="missingFaxHeaderVisibility">The fax header's visibility when the report has none.</param>
		protected BluePrescriptionReportViewModelBase(Visibility missingFaxHeaderVisibility)
		{
			this.missingFaxHeaderVisibility = missingFaxHeaderVisibility;
		}

		public Visibility FaxHeaderVisible
		{
			get { return faxheadervisible; }
			set
			{
				faxheadervisible = value;
				RaisePropertyChanged("FaxHeaderVisible");
			}
		}

		public TReport Report
		{
			get { return SingleItem; }
			set
			{
				SingleItem = value;
				FaxHeaderVisible = (string.IsNullOrWhiteSpace(value.FaxReseptHeader) ? missingFaxHeaderVisibility : Visibility.Visible);
			}
		}
	}
}
