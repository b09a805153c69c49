/*
 * Code-behind for a XAML user control; the constructor only loads its layout.
 */
using System.Windows.Controls;

namespace FM.Client.View
{
	public partial class R21DosetteReportView : UserControl
	{
		public R21DosetteReportView()
		{
			InitializeComponent();
		}
	}
}
