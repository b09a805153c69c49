/*
 * Code-behind that only builds this analysis view from its markup.
 */
using System.Windows.Controls;

namespace VALMEBEX.Client.View
{
	public partial class R11InteractionAnalysisView
	{
		public R11InteractionAnalysisView()
		{
			InitializeComponent();
		}
	}
}
