/*
 * Code-behind that only builds this analysis view from its markup.
 */
using System.Windows.Controls;

namespace VALMEBEX.Client.View
{
	public partial class S64InteractionAnalysisView
	{
		public S64InteractionAnalysisView()
		{
			InitializeComponent();
		}
	}
}
