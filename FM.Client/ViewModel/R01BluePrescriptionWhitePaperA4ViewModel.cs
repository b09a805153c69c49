using System.Windows;
using FM.Common.ClientServerApi.Printing;

namespace FM.Client.ViewModel
{
	/// <summary>
	/// Print model for a blue prescription printed on plain A4 paper (R01); Items holds the one
	/// report set through Report, as for the white prescription on plain paper (R03).
	/// </summary>
	public class R01BluePrescriptionWhitePaperA4ViewModel : BluePrescriptionReportViewModelBase<R01BluePrescriptionWhitePaperA4ViewModel, BlaReseptPlainReport>
	{
		// On plain paper a missing fax header keeps its layout space (as R03).
		public R01BluePrescriptionWhitePaperA4ViewModel()
			: base(Visibility.Hidden)
		{
		}
	}
}
