using System.Windows;
using FM.Common.ClientServerApi.Printing;

namespace FM.Client.ViewModel
{
	/// <summary>
	/// Print model for a blue prescription on the pre-printed form (R02); Items holds the one report
	/// set through Report, and Shift moves the print to line up with the form (set by PrintReseptQueue
	/// from the printer configuration).
	/// </summary>
	public class R02BluePrescriptionPreprintedFormViewModel : BluePrescriptionReportViewModelBase<R02BluePrescriptionPreprintedFormViewModel, BlaReseptPrePrintedReport>
	{
		private Vector shift;

		// On the pre-printed form a missing fax header takes no space (as R04).
		public R02BluePrescriptionPreprintedFormViewModel()
			: base(Visibility.Collapsed)
		{
		}

		/// <summary>
		/// Offset of the print in device-independent pixels.
		/// </summary>
		public Vector Shift
		{
			get { return shift; }
			set
			{
				shift = value;
				RaisePropertyChanged("Shift");
			}
		}
	}
}
