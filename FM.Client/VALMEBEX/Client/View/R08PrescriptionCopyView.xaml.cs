/*
 * Code-behind that only builds this report view from its markup.
 */
using System.Windows.Controls;

namespace VALMEBEX.Client.View
{
	public partial class R08PrescriptionCopyView
	{
		public R08PrescriptionCopyView()
		{
			InitializeComponent();
		}
	}
}
