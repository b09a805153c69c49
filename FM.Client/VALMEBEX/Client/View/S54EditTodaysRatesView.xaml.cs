/*
 * Opens with keyboard focus on the grid element from markup.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace VALMEBEX.Client.View
{
	public partial class S54EditTodaysRatesView
	{
		public S54EditTodaysRatesView()
		{
			InitializeComponent();

			FocusManager.SetFocusedElement(this, grid);
		}
	}
}
